using System.Collections.Generic;
using Archives.Entity;
using Common.Data; 
using Archives.DAL;

namespace Archives.BLL
{
    /// <summary>
    /// Company业务类
    /// </summary>
    public class CompanyBLL : BizBase<CompanyBLL>
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool Save(Company entity)
        {
            // Passes straight to the data layer; no checks are made here.
            return CompanyDAL.Instance.Save(entity);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool DeleteByID(int id)
        {
            // Returns the data layer's result unchanged; false means the delete did not succeed.
            return CompanyDAL.Instance.DeleteByID(id);
        }

        /// <summary>
        /// 获取Company实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Company GetByID(int id)
        {
            // Whatever the data layer returns for an unknown id is handed back as is.
            return CompanyDAL.Instance.GetByID(id);
        }
        /// <summary>
        /// 获取Company实体对象
        /// </summary>
        /// <param name="companyCode"></param>
        /// <returns></returns>
        public Company GetByCompanyCode(string companyCode)
        {
            // Looks up by company code rather than by numeric id; the code string is passed on
            // untouched.
            return CompanyDAL.Instance.GetByCompanyCode(companyCode);
        }
        /// <summary>
        /// 检查公司是否过期
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public Company CheckIsExpire(int companyId)
        {
            // Returns a Company rather than a flag; how expiry is decided and what comes back for
            // an expired company are both settled in the data layer.
            return CompanyDAL.Instance.CheckIsExpire(companyId);
        }

        /// <summary>
        /// 根据查询条件查询Company实体列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="paging"></param>
        /// <returns></returns>
        public List<Company> SearchList(Company entity, PagingParam paging)
        {
            // The entity acts as the filter and the paging object is passed on with it to the data
            // layer.
            return CompanyDAL.Instance.SearchList(entity, paging);
        }
    }
}
