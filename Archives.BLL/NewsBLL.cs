/*
 * Business calls for news items. Writes and plain reads pass straight to NewsDAL, while the other
 * getters keep their results in the shared CacheManager under fixed string keys. GetNewsList pages
 * in memory over the list that GetCacheNewsList keeps in the cache. It does not query the database
 * for each page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Archives.Entity;

using Common.Data;
using Common.Cache;

using Archives.DAL;

namespace Archives.BLL
{
	/// <summary>
	/// News业务类
	/// </summary>
	public class NewsBLL : BizBase<NewsBLL>
	{
		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="entity"></param>
		/// <returns>成功返回true,否则返回false</returns>
        public bool Save(News entity)
        {
			// Cached entries are not touched here, so the cached getters below go on returning the
			// earlier data until their entries are replaced.
			return NewsDAL.Instance.Save(entity);
        }

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id"></param>
		/// <returns>成功返回true,否则返回false</returns>
        public bool DeleteByID(int id)
        {
			return NewsDAL.Instance.DeleteByID(id);
        }

		/// <summary>
		/// 获取News实体对象
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
        public News GetByID(int id)
        {
			return NewsDAL.Instance.GetByID(id);
        }
  
		/// <summary>
		/// 根据查询条件查询News实体列表
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="paging"></param>
		/// <returns></returns>
		public List<News> SearchList(News entity, PagingParam paging)
		{
			return NewsDAL.Instance.SearchList(entity, paging);
		}

        /// <summary>
        /// 新闻公告分页列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="paging"></param>
        /// <returns></returns>
        public List<News> GetNewsList(News entity, PagingParam paging)
        {
            // The entity argument is not passed on. Every page is cut from the one cached list,
            // which is filled by a query with PageSize 100.
            var newsList = GetCacheNewsList();

            if (newsList != null && newsList.Count > 0)
            {
                // RecordCount is set only when the list has items; for a null or empty list it is
                // left as the caller set it.
                paging.RecordCount = newsList.Count;
                // Sorts newest first, then skips (PageIndex - 1) * PageSize. For example,
                // PageIndex 2 with PageSize 10 skips 10 and takes 10, giving items 11 to 20. If
                // PageIndex is 0 or less, the skip count is zero or negative, which LINQ treats as
                // skipping none.
                newsList = newsList.OrderByDescending(p => p.PublishDate).Skip((paging.PageIndex - 1) * paging.PageSize).Take(paging.PageSize).ToList();
                
            }
            return newsList;
        }
        /// <summary>
        /// 获取首页的最新新闻
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public List<News> GetHomeNewsList(int size)
        {
            List<News> newsList = null;
            // The key ends in the size, so each size has its own cache entry.
            string cacheKey = "Archives_News_GetHomeNewsList" + size.ToString();
            if (CacheManager.Instance.IsExist(cacheKey))
            {
                // The 'as' cast gives null if the entry under this key is not a List<News>.
                newsList = CacheManager.Instance.Get(cacheKey) as List<News>;
            }
            else
            {
                // The query is built as in GetCacheNewsList, except that PageSize is the requested
                // size.
                PagingParam paging = new PagingParam();
                paging.PageIndex = 1;
                paging.PageSize = size;
                News entity = new News();
                entity.Status = (int)NewsStatus.Normal;
                entity.NewsType = 2;
                entity.PublishDate = DateTime.Now;
                newsList = this.SearchList(entity, paging);

                CacheManager.Instance.Set(cacheKey, newsList, 60);
            }
            return newsList;
        }
        /// <summary>
        /// 从缓存中获取最新新闻
        /// </summary>
        /// <returns></returns>
        public List<News> GetCacheNewsList()
        {
            List<News> newsList = null;
            string cacheKey = "Archives_News_GetCacheNewsList";
            if (CacheManager.Instance.IsExist(cacheKey))
            {
                newsList = CacheManager.Instance.Get(cacheKey) as List<News>;
            }
            else
            {
                PagingParam paging = new PagingParam();
                paging.PageIndex = 1;
                // Page 1 of 100 rows. This bounds what GetNewsList can page through, whatever page
                // it is asked for.
                paging.PageSize = 100;
                News entity = new News();
                entity.Status = (int)NewsStatus.Normal;
                entity.NewsType = 2;
                entity.PublishDate = DateTime.Now;
                newsList = this.SearchList(entity, paging);

                CacheManager.Instance.Set(cacheKey, newsList, 60);
            }
            return newsList;
        }

        /// <summary>
        /// 更加输入的ID，返回指定缓存新闻
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public News GetCacheByID(int id)
        {
            News news = null;
            // There is one cache entry per id. The value from GetByID is stored as it comes back.
            string cacheKey = "Archives_News_GetCacheByID" + id.ToString();
            if (CacheManager.Instance.IsExist(cacheKey))
            {
                news = CacheManager.Instance.Get(cacheKey) as News;
            }
            else
            {
                news = this.GetByID(id);
                CacheManager.Instance.Set(cacheKey, news, 60);
            }
            return news;
        }
	}
}
