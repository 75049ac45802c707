using System;

namespace Archives.Entity
{
	/// <summary>
	///OrderApply数据实体 
	/// </summary>
	public class OrderApply
	{
		#region Constructor
		/// <summary>
		///构造函数
		///</summary>
		public OrderApply()
		{}
		#endregion
		
		#region Attribute
		private int m_ID;
		private string m_CompanyName;
		private string m_CompanyAddress;
		private string m_ContactUser;
		private string m_TelPhone;
		/// <summary>
		/// The contact fields are free strings with no format check. Any of them may be null.
		/// </summary>
		private string m_CellPhone;
		private string m_QQ;
		private string m_Email;
		/// <summary>
		/// SoftType, OrderType and OrderChannel are int codes with no values listed here. Each
		/// reads 0 when unset.
		/// </summary>
		private int m_SoftType;
		private int m_OrderType;
		private int m_OrderChannel;
		private string m_Message;
		private int m_IsBest;
		/// <summary>
		/// IsHandle and the Handle fields are set independently, and nothing here keeps them
		/// consistent. IsHandle can be 1 while HandleUser or HandleTime is still null.
		/// </summary>
		private int m_IsHandle;
		private string m_HandleUser;
		private string m_HandleResult;
		/// <summary>
		/// HandleTime is the only nullable time in this class. It stays null until assigned, while
		/// an unset CreateTime holds DateTime.MinValue instead.
		/// </summary>
		private DateTime? m_HandleTime;
		private string m_HandleRemark;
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
		/// 单位名称
		/// </summary>
		public string CompanyName
		{
			get{ return m_CompanyName; }
			set{ m_CompanyName=value;}
		}
		/// <summary>
		/// 单位地址
		/// </summary>
		public string CompanyAddress
		{
			get{ return m_CompanyAddress; }
			set{ m_CompanyAddress=value;}
		}
		/// <summary>
		/// 联系人
		/// </summary>
		public string ContactUser
		{
			get{ return m_ContactUser; }
			set{ m_ContactUser=value;}
		}
		/// <summary>
		/// 座机
		/// </summary>
		public string TelPhone
		{
			get{ return m_TelPhone; }
			set{ m_TelPhone=value;}
		}
		/// <summary>
		/// 手机
		/// </summary>
		public string CellPhone
		{
			get{ return m_CellPhone; }
			set{ m_CellPhone=value;}
		}
		/// <summary>
		/// QQ
		/// </summary>
		public string QQ
		{
			get{ return m_QQ; }
			set{ m_QQ=value;}
		}
		/// <summary>
		/// 邮箱
		/// </summary>
		public string Email
		{
			get{ return m_Email; }
			set{ m_Email=value;}
		}
		/// <summary>
		/// 合作软件类型
		/// </summary>
		public int SoftType
		{
			get{ return m_SoftType; }
			set{ m_SoftType=value;}
		}
		/// <summary>
		/// 申请合作意向
		/// </summary>
		public int OrderType
		{
			get{ return m_OrderType; }
			set{ m_OrderType=value;}
		}
		/// <summary>
		/// 合作渠道
		/// </summary>
		public int OrderChannel
		{
			get{ return m_OrderChannel; }
			set{ m_OrderChannel=value;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Message
		{
			get{ return m_Message; }
			set{ m_Message=value;}
		}
		/// <summary>
		/// 是否最近使用
		/// </summary>
		public int IsBest
		{
			get{ return m_IsBest; }
			set{ m_IsBest=value;}
		}
		/// <summary>
		/// 是否处理， 0未处理，1 已处理
		/// </summary>
		public int IsHandle
		{
			get{ return m_IsHandle; }
			set{ m_IsHandle=value;}
		}
		/// <summary>
		/// 处理人
		/// </summary>
		public string HandleUser
		{
			get{ return m_HandleUser; }
			set{ m_HandleUser=value;}
		}
		/// <summary>
		/// 处理结果
		/// </summary>
		public string HandleResult
		{
			get{ return m_HandleResult; }
			set{ m_HandleResult=value;}
		}
		/// <summary>
		/// 处理时间
		/// </summary>
		public DateTime? HandleTime
		{
			get{ return m_HandleTime; }
			set{ m_HandleTime=value;}
		}
		public string HandleRemark
		{
			get{ return m_HandleRemark; }
			set{ m_HandleRemark=value;}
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
