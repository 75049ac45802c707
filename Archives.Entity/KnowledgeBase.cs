/*
 * Carries one knowledge-base or announcement entry as a plain property bag. Each property passes
 * straight through to its private field, and the empty constructor leaves ints at 0, strings at
 * null and both DateTime fields at DateTime.MinValue.
 */
using System;

namespace Archives.Entity
{
    /// <summary>
    ///知识库/通知公告表数据实体 
    /// </summary>
    public class KnowledgeBase
    {
        #region Constructor
        /// <summary>
        ///构造函数
        ///</summary>
        public KnowledgeBase()
        { }
        #endregion

        #region Attribute
        private int m_ID;
        private string m_Title;
        private string m_NewsContent;
        /// <summary>
        /// PublishDate and CreateTime are separate fields with no link in code, so setting one
        /// never updates the other.
        /// </summary>
        private DateTime m_PublishDate;
        /// <summary>
        /// Status is not limited to its two documented values: any int is stored, and a new
        /// instance starts at 0 until set.
        /// </summary>
        private int m_Status;
        private int m_CreateUserId;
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
        /// 标题
        /// </summary>
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }
        /// <summary>
        /// 内容明细
        /// </summary>
        public string NewsContent
        {
            get { return m_NewsContent; }
            set { m_NewsContent = value; }
        }
        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime PublishDate
        {
            get { return m_PublishDate; }
            set { m_PublishDate = value; }
        }
        /// <summary>
        /// 0 未发布， 1已发布
        /// </summary>
        public int Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
        /// <summary>
        /// 创建人员
        /// </summary>
        public int CreateUserId
        {
            get { return m_CreateUserId; }
            set { m_CreateUserId = value; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }
        #endregion
    }
}
