/*
 * Holds one news item as mutable state in which every property just gets or sets one private
 * field. Nothing checks or converts values, and a new instance has zeros, nulls and
 * DateTime.MinValue until assigned.
 */
using System;

namespace Archives.Entity
{
	/// <summary>
	///News数据实体 
	/// </summary>
	public class News
	{
		#region Constructor
		/// <summary>
		///构造函数
		///</summary>
		public News()
		{}
		#endregion
		
		#region Attribute
		private int m_ID;
		/// <summary>
		/// NewsType defaults to 0, which is neither of the two types listed in its comment, so an
		/// unassigned item matches no documented type.
		/// </summary>
		private int m_NewsType;
		private string m_Title;
		private string m_NewsContent;
		private DateTime m_PublishDate;
		/// <summary>
		/// Keywords and Description are kept as single strings, and no splitting or trimming
		/// happens here.
		/// </summary>
		private string m_Keywords;
		private string m_Description;
		private int m_Status;
		/// <summary>
		/// IsTop and IsHome are int flags, so any integer is accepted, not only 0 and 1.
		/// </summary>
		private int m_IsTop;
		private int m_IsHome;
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
		/// 公告类型 1 ， 企业新闻  2 ， 企业公告
		/// </summary>
		public int NewsType
		{
			get{ return m_NewsType; }
			set{ m_NewsType=value;}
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
		public DateTime PublishDate
		{
			get{ return m_PublishDate; }
			set{ m_PublishDate=value;}
		}
		public string Keywords
		{
			get{ return m_Keywords; }
			set{ m_Keywords=value;}
		}
		public string Description
		{
			get{ return m_Description; }
			set{ m_Description=value;}
		}
		public int Status
		{
			get{ return m_Status; }
			set{ m_Status=value;}
		}
		/// <summary>
		/// 是否置顶
		/// </summary>
		public int IsTop
		{
			get{ return m_IsTop; }
			set{ m_IsTop=value;}
		}
		/// <summary>
		/// 是否首页
		/// </summary>
		public int IsHome
		{
			get{ return m_IsHome; }
			set{ m_IsHome=value;}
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
