using System.Collections.Generic;
using Archives.Entity;
using Common.Data; 
using Archives.DAL;

namespace Archives.BLL
{
	/// <summary>
	/// Customer业务类
	/// </summary>
	public class CustomerBLL : BizBase<CustomerBLL>
	{
		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="entity"></param>
		/// <returns>成功返回true,否则返回false</returns>
        public bool Save(Customer entity)
        {
			// Passes straight to the data layer; no checks are made here.
			return CustomerDAL.Instance.Save(entity);
        }

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id"></param>
		/// <returns>成功返回true,否则返回false</returns>
        public bool DeleteByID(int id)
        {
			// Returns the data layer's result unchanged.
			return CustomerDAL.Instance.DeleteByID(id);
        }

		/// <summary>
		/// 获取Customer实体对象
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
        public Customer GetByID(int id)
        {
			// Whatever the data layer returns for an unknown id is handed back as is.
			return CustomerDAL.Instance.GetByID(id);
        }

        /// <summary>
        /// 获取Customer实体对象
        /// </summary>
        /// <param name="customerCode"></param>
        /// <returns></returns>
        public Customer GetByCustomerCode(string customerCode)
        {
            // Looks up by customer code rather than by numeric id; the code string is passed on
            // untouched.
            return CustomerDAL.Instance.GetByCustomerCode(customerCode);
        }

        /// <summary>
        /// 获取公司的客户数量
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public int GetCustomerCount(int companyId)
        {
            // Counts the customers of a single company, as computed by the data layer.
            return CustomerDAL.Instance.GetCustomerCount(companyId);
        }
  
		/// <summary>
		/// 根据查询条件查询Customer实体列表
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="paging"></param>
		/// <returns></returns>
		public List<CustomerExt> SearchList(Customer entity, PagingParam paging)
		{
			// Returns the extended CustomerExt rows, not plain Customer entities, filtered by the
			// given entity.
			return CustomerDAL.Instance.SearchList(entity, paging);
		}
	}
}
