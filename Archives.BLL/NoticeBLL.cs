using System.Collections.Generic;
using Archives.Entity;
using Common.Data; 
using Archives.DAL;

namespace Archives.BLL
{
	/// <summary>
	/// Notice业务类
	/// </summary>
	public class NoticeBLL : BizBase<NoticeBLL>
	{
		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="entity"></param>
		/// <returns>成功返回true,否则返回false</returns>
        public bool Save(Notice entity)
        {
			// Passes straight to the data layer; no checks are made here.
			return NoticeDAL.Instance.Save(entity);
        }

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id"></param>
		/// <returns>成功返回true,否则返回false</returns>
        public bool DeleteByID(int id)
        {
			// Returns the data layer's result unchanged.
			return NoticeDAL.Instance.DeleteByID(id);
        }

		/// <summary>
		/// 获取Notice实体对象
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
        public Notice GetByID(int id)
        {
			// Whatever the data layer returns for an unknown id is handed back as is.
			return NoticeDAL.Instance.GetByID(id);
        }
  
		/// <summary>
		/// 根据查询条件查询Notice实体列表
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="paging"></param>
		/// <returns></returns>
		public List<Notice> SearchList(Notice entity, PagingParam paging)
		{
			// The entity acts as the filter; paging is handed on to the data layer.
			return NoticeDAL.Instance.SearchList(entity, paging);
		}
	}
}
