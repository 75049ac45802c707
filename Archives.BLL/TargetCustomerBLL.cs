using System.Collections.Generic;
using Archives.Entity;
using Common.Data; 
using Archives.DAL;

namespace Archives.BLL
{
    /// <summary>
    /// TargetCustomer业务类
    /// </summary>
    public class TargetCustomerBLL : BizBase<TargetCustomerBLL>
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool Save(TargetCustomer entity)
        {
            // Passes straight to the data layer; no checks are made here.
            return TargetCustomerDAL.Instance.Save(entity);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool DeleteByID(int id)
        {
            // Returns the data layer's result unchanged; false means the delete did not succeed.
            return TargetCustomerDAL.Instance.DeleteByID(id);
        }

        /// <summary>
        /// 获取TargetCustomer实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TargetCustomer GetByID(int id)
        {
            // Whatever the data layer returns for an unknown id is handed back as is.
            return TargetCustomerDAL.Instance.GetByID(id);
        }

        /// <summary>
        /// 获取TargetCustomer实体对象
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        public TargetCustomer GetByCustomerName(string customerName)
        {
            // Looks up by name rather than by id; the name is passed on untouched, and how
            // matching works is decided by the data layer.
            return TargetCustomerDAL.Instance.GetByCustomerName(customerName);
        }
        
        /// <summary>
        /// 根据查询条件查询TargetCustomer实体列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="paging"></param>
        /// <returns></returns>
        public List<TargetCustomer> SearchList(TargetCustomer entity, PagingParam paging)
        {
            // The entity acts as the filter and the paging object is passed on with it to the data
            // layer.
            return TargetCustomerDAL.Instance.SearchList(entity, paging);
        }
    }
}
