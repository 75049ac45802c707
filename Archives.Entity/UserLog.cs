/*
 * Records one log entry with its log type, user, platform, IP address and time. Each value is held
 * in a private field behind an unchecked get/set pair.
 */
using System;

namespace Archives.Entity
{
    /// <summary>
    ///UserLog数据实体 
    /// </summary>
    public class UserLog
    {
        #region Constructor
        /// <summary>
        ///构造函数
        ///</summary>
        public UserLog()
        { }
        #endregion

        #region Attribute
        private int m_ID;
        /// <summary>
        /// LogType and PlatformId default to 0, which lies outside the values their comments list,
        /// so an entry left unset matches no documented type or platform.
        /// </summary>
        private int m_LogType;
        private int m_UserId;
        private int m_PlatformId;
        /// <summary>
        /// IPAddress is stored as a plain string with no format check or parsing, and it is null
        /// until set.
        /// </summary>
        private string m_IPAddress;
        private DateTime m_CreateTime;
        /// <summary>
        /// 主键
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// 日志类型 1 管理日志， 2 前台用户日志
        /// </summary>
        public int LogType
        {
            get { return m_LogType; }
            set { m_LogType = value; }
        }
        /// <summary>
        /// 登录人员 用户ID
        /// </summary>
        public int UserId
        {
            get { return m_UserId; }
            set { m_UserId = value; }
        }
        /// <summary>
        /// 登录平台 1 网站管理后台， 2 网站前台
        /// </summary>
        public int PlatformId
        {
            get { return m_PlatformId; }
            set { m_PlatformId = value; }
        }
        /// <summary>
        /// 登录IP
        /// </summary>
        public string IPAddress
        {
            get { return m_IPAddress; }
            set { m_IPAddress = value; }
        }
        /// <summary>
        /// 录入时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }

        #endregion




    }
}
