using System.Collections.Generic;
using Archives.Entity;
using Common.Data; 
using Archives.DAL;

namespace Archives.BLL
{
    /// <summary>
    /// Archive业务类
    /// </summary>
    public class ArchiveBLL : BizBase<ArchiveBLL>
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool Save(Archive entity)
        {
            // Passes straight to the data layer; no checks are made here.
            return ArchiveDAL.Instance.Save(entity);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool DeleteByID(int id)
        {
            // Returns the data layer's result unchanged; false means the delete did not succeed.
            return ArchiveDAL.Instance.DeleteByID(id);
        }

        /// <summary>
        /// 获取Archive实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Archive GetByID(int id)
        {
            // Whatever the data layer returns for an unknown id is handed back as is.
            return ArchiveDAL.Instance.GetByID(id);
        }

        /// <summary>
        /// 获取公司档案数量
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public int GetArchiveCount(int companyId)
        {
            // Counts the archives of a single company, as computed by the data layer.
            return ArchiveDAL.Instance.GetArchiveCount(companyId);
        }
  
        /// <summary>
        /// 根据查询条件查询Archive实体列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="paging"></param>
        /// <returns></returns>
        public List<ArchiveExt> SearchList(Archive entity, PagingParam paging)
        {
            // Returns the extended ArchiveExt rows, not plain Archive entities, filtered by the
            // given entity.
            return ArchiveDAL.Instance.SearchList(entity, paging);
        }
    }
}
