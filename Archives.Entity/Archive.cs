/*
 * Holds one archive record as plain mutable state. Each public property reads and writes exactly
 * one private field, with no validation, conversion or change tracking in between. The
 * parameterless constructor sets nothing, so every int starts at 0, every string at null and both
 * DateTime values at DateTime.MinValue until a caller assigns them. Because the setters accept any
 * value, the ranges and meanings of the numeric flags are kept by the code that fills the object,
 * not by this class.
 */
using System;

namespace Archives.Entity
{
    /// <summary>
    ///Archive数据实体 
    /// </summary>
    public class Archive
    {
        #region Constructor
        /// <summary>
        ///构造函数
        ///</summary>
        public Archive()
        { }
        #endregion

        #region Attribute
        private int m_ID;
        private int m_CompanyId;
        private int m_CustomerId;
        private string m_ProgressType;
        private string m_Title;
        private string m_Desciption;
        private string m_ImageUrl;
        /// <summary>
        /// IsDelete is an int, not a bool, so values other than 0 and 1 are stored unchanged.
        /// </summary>
        private int m_IsDelete;
        private int m_UpdateUserId;
        /// <summary>
        /// UpdateTime and CreateTime are non-nullable, so an unassigned one reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime m_UpdateTime;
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
        public int CompanyId
        {
            get { return m_CompanyId; }
            set { m_CompanyId = value; }
        }
        public int CustomerId
        {
            get { return m_CustomerId; }
            set { m_CustomerId = value; }
        }
        public string ProgressType
        {
            get { return m_ProgressType; }
            set { m_ProgressType = value; }
        }
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }
        public string Desciption
        {
            get { return m_Desciption; }
            set { m_Desciption = value; }
        }
        public string ImageUrl
        {
            get { return m_ImageUrl; }
            set { m_ImageUrl = value; }
        }
        public int IsDelete
        {
            get { return m_IsDelete; }
            set { m_IsDelete = value; }
        }
        public int UpdateUserId
        {
            get { return m_UpdateUserId; }
            set { m_UpdateUserId = value; }
        }
        public DateTime UpdateTime
        {
            get { return m_UpdateTime; }
            set { m_UpdateTime = value; }
        }
        public int CreateUserId
        {
            get { return m_CreateUserId; }
            set { m_CreateUserId = value; }
        }
        public DateTime CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }

        #endregion




    }
}
