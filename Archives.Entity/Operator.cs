using System;

namespace Archives.Entity
{
	/// <summary>
	///Operator数据实体 
	/// </summary>
	public class Operator
	{
		#region Constructor
		/// <summary>
		///构造函数
		///</summary>
		public Operator()
		{}
		#endregion
		
		#region Attribute
		private int m_ID;
		/// <summary>
		/// This links the operator to a company by int id and reads 0 when unset. No member here
		/// checks that the id exists.
		/// </summary>
		private int m_CompanyId;
		private string m_UserName;
		private string m_LoginAccount;
		private string m_LoginPassword;
		/// <summary>
		/// IsManager defaults to 0, so a new operator is not a manager unless this is set.
		/// </summary>
		private int m_IsManager;
		private string m_TelPhone;
		private string m_Position;
		/// <summary>
		/// Here 0 means disabled, so a new Operator is disabled until Status is set to 1.
		/// ScheduleType uses 0 for the opposite meaning.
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
		/// 所属公司
		/// </summary>
		public int CompanyId
		{
			get{ return m_CompanyId; }
			set{ m_CompanyId=value;}
		}
		/// <summary>
		/// 用户姓名
		/// </summary>
		public string UserName
		{
			get{ return m_UserName; }
			set{ m_UserName=value;}
		}
		/// <summary>
		/// 登录账号
		/// </summary>
		public string LoginAccount
		{
			get{ return m_LoginAccount; }
			set{ m_LoginAccount=value;}
		}
		/// <summary>
		/// 登录密码
		/// </summary>
		public string LoginPassword
		{
			get{ return m_LoginPassword; }
			set{ m_LoginPassword=value;}
		}
		/// <summary>
		/// 是否管理员 0 不是 1 是
		/// </summary>
		public int IsManager
		{
			get{ return m_IsManager; }
			set{ m_IsManager=value;}
		}
		/// <summary>
		/// 电话
		/// </summary>
		public string TelPhone
		{
			get{ return m_TelPhone; }
			set{ m_TelPhone=value;}
		}
		/// <summary>
		/// 职务
		/// </summary>
		public string Position
		{
			get{ return m_Position; }
			set{ m_Position=value;}
		}
		/// <summary>
		/// 0 禁用 1 正常
		/// </summary>
		public int Status
		{
			get{ return m_Status; }
			set{ m_Status=value;}
		}
		/// <summary>
		/// 创建人员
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
