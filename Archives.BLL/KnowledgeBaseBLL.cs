using System.Collections.Generic;
using Archives.Entity;
using Common.Data; 
using Archives.DAL;

namespace Archives.BLL
{
    /// <summary>
    /// KnowledgeBase业务类
    /// </summary>
    public class KnowledgeBaseBLL : BizBase<KnowledgeBaseBLL>
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool Save(KnowledgeBase entity)
        {
            // Passes straight to the data layer; no checks are made here.
            return KnowledgeBaseDAL.Instance.Save(entity);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool DeleteByID(int id)
        {
            // Returns the data layer's result unchanged; false means the delete did not succeed.
            return KnowledgeBaseDAL.Instance.DeleteByID(id);
        }

        /// <summary>
        /// 获取KnowledgeBase实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public KnowledgeBase GetByID(int id)
        {
            // Whatever the data layer returns for an unknown id is handed back as is.
            return KnowledgeBaseDAL.Instance.GetByID(id);
        }
  
        /// <summary>
        /// 根据查询条件查询KnowledgeBase实体列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="paging"></param>
        /// <returns></returns>
        public List<KnowledgeBase> SearchList(KnowledgeBase entity, PagingParam paging)
        {
            // The entity acts as the filter and the paging object is passed on with it to the data
            // layer.
            return KnowledgeBaseDAL.Instance.SearchList(entity, paging);
        }
    }
}
