/*
 * Describes one schedule or service-item type with a name, a sort key and a status, each stored
 * as-is through a plain get/set pair with no validation.
 */
using System;

namespace Archives.Entity
{
    /// <summary>
    ///ScheduleType数据实体 
    /// </summary>
    public class ScheduleType
    {
        #region Constructor
        /// <summary>
        ///构造函数
        ///</summary>
        public ScheduleType()
        { }
        #endregion

        #region Attribute

        private int m_ID;
        private string m_ScheduleName;
        /// <summary>
        /// Sort is a bare int, and nothing here orders instances or keeps the values unique.
        /// </summary>
        private int m_Sort;
        /// <summary>
        /// An unset Status is 0, which its comment lists as the valid state, so new instances count
        /// as valid unless changed.
        /// </summary>
        private int m_Status;
        /// <summary>
        /// 主键
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        ///服务项目名称
        /// </summary>
        public string ScheduleName
        {
            get { return m_ScheduleName; }
            set { m_ScheduleName = value; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        public int Sort
        {
            get { return m_Sort; }
            set { m_Sort = value; }
        }
        /// <summary>
        ///状态  0 有效 ，  1 无效
        /// </summary>
        public int Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        #endregion




    }
}
