/*
 * Stores one notice tied to a company by CompanyId, as a set of fields each exposed through an
 * unchecked get/set pair. The empty constructor leaves CompanyId at 0, strings at null and
 * CreateTime at DateTime.MinValue.
 */
using System;

namespace Archives.Entity
{
	/// <summary>
	///Notice数据实体 
	/// </summary>
	public class Notice
	{
		#region Constructor
		/// <summary>
		///构造函数
		///</summary>
		public Notice()
		{}
		#endregion
		
		#region Attribute
		private int m_ID;
		private int m_CompanyId;
		private string m_Title;
		private string m_NewsContent;
		/// <summary>
		/// Status has no documented meaning in this class and accepts any int; it starts at 0.
		/// </summary>
		private int m_Status;
		private int m_CreateUserId;
		private DateTime m_CreateTime;
		/// <summary>
		/// 主键
		/// </summary>
		public int ID
		{
			get{ return m_ID; }
			set{ m_ID=value;}
		}
		/// <summary>
		/// 公司ID
		/// </summary>
		public int CompanyId
		{
			get{ return m_CompanyId; }
			set{ m_CompanyId=value;}
		}
		public string Title
		{
			get{ return m_Title; }
			set{ m_Title=value;}
		}
		public string NewsContent
		{
			get{ return m_NewsContent; }
			set{ m_NewsContent=value;}
		}
		public int Status
		{
			get{ return m_Status; }
			set{ m_Status=value;}
		}
		/// <summary>
		/// 录入人
		/// </summary>
		public int CreateUserId
		{
			get{ return m_CreateUserId; }
			set{ m_CreateUserId=value;}
		}
		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime CreateTime
		{
			get{ return m_CreateTime; }
			set{ m_CreateTime=value;}
		}
		#endregion
	}
}
