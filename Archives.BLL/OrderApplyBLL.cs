using System.Collections.Generic;
using Archives.Entity;
using Common.Data; 
using Archives.DAL;

namespace Archives.BLL
{
    /// <summary>
    /// OrderApply业务类
    /// </summary>
    public class OrderApplyBLL : BizBase<OrderApplyBLL>
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool Save(OrderApply entity)
        {
            // Passes straight to the data layer; no checks are made at this level.
            return OrderApplyDAL.Instance.Save(entity);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool DeleteByID(int id)
        {
            // Returns the data layer's result unchanged; false means the delete did not succeed.
            return OrderApplyDAL.Instance.DeleteByID(id);
        }

        /// <summary>
        /// 获取OrderApply实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public OrderApply GetByID(int id)
        {
            // Whatever the data layer returns for an unknown id is handed back unchanged.
            return OrderApplyDAL.Instance.GetByID(id);
        }
   
        /// <summary>
        /// 根据查询条件查询OrderApply实体列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="paging"></param>
        /// <returns></returns>
        public List<OrderApply> SearchList(OrderApply entity, PagingParam paging)
        {
            // The entity acts as the filter and the paging object is passed on with it to the data
            // layer.
            return OrderApplyDAL.Instance.SearchList(entity, paging);
        }
    }
}
