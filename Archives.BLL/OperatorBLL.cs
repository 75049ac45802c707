using System.Collections.Generic;
using Archives.Entity;
using Common.Data; 
using Archives.DAL;

namespace Archives.BLL
{
    /// <summary>
    /// Operator业务类
    /// </summary>
    public class OperatorBLL : BizBase<OperatorBLL>
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool Save(Operator entity)
        {
            // Passes straight to the data layer; no checks are made here.
            return OperatorDAL.Instance.Save(entity);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool DeleteByID(int id)
        {
            // Returns the data layer's result unchanged; false means the delete did not succeed.
            return OperatorDAL.Instance.DeleteByID(id);
        }

        /// <summary>
        /// 获取Operator实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Operator GetByID(int id)
        {
            // Whatever the data layer returns for an unknown id is handed back as is.
            return OperatorDAL.Instance.GetByID(id);
        }

        /// <summary>
        /// 获取Operator实体对象
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public Operator GetByNameAndPwd(string userName, string password)
        {
            // The name and password are both passed to the data layer exactly as received; nothing
            // is changed or checked at this level.
            return OperatorDAL.Instance.GetByNameAndPwd(userName, password);
        }
        /// <summary>
        /// 获取Operator实体对象
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public Operator GetByUserAccount(string userName)
        {
            // Looks up by account name only, without a password, for example to see whether an
            // account name is already taken.
            return OperatorDAL.Instance.GetByUserAccount(userName);
        }

        /// <summary>
        /// 获取公司员工数量
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public int GetOperatorCount(int companyId)
        {
            // Counts the staff of a single company, as computed by the data layer.
            return OperatorDAL.Instance.GetOperatorCount(companyId);
        }
  
        /// <summary>
        /// 根据查询条件查询Operator实体列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="paging"></param>
        /// <returns></returns>
        public List<Operator> SearchList(Operator entity, PagingParam paging)
        {
            // The entity acts as the filter and the paging object is passed on with it to the data
            // layer.
            return OperatorDAL.Instance.SearchList(entity, paging);
        }
    }
}
