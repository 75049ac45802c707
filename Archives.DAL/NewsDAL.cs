/*
 * Stores, deletes, loads and pages News rows through NewsDAL.Instance. Each method opens and
 * disposes its own context, so returned entities are no longer tracked. Later changes to them
 * reach the database only by passing them back to Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Archives.Entity;
using Common.Data;

namespace Archives.DAL
{
    public class NewsDAL : BizBase<NewsDAL>
    {
        public bool Save(News entity)
        {
            bool result = true;
            try
            {
                using (ArchivesDataContext ctx = new ArchivesDataContext())
                {
                    // An ID below 1 marks a new row to insert; any other ID is attached and
                    // flagged Modified, so every mapped column is overwritten with the entity's
                    // values.
                    if (entity.ID < 1)
                    {
                        ctx.News.Add(entity);
                    }
                    else
                    {
                        ctx.News.Attach(entity);
                        ctx.Entry(entity).State = System.Data.Entity.EntityState.Modified;
                    }

                    ctx.SaveChanges();

                }
            }
            catch (Exception ex)
            {
                // Any failure, from the connection to validation, is swallowed and reported only
                // as false.
                result = false;
            }

            return result;

        }

        public bool DeleteByID(int id)
        {
            bool result = false;
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            {
                News entity = ctx.News.Where(p => p.ID == id).FirstOrDefault();
                // Returns false only when no row has this id; unlike Save, an exception from
                // SaveChanges reaches the caller.
                if (entity == null)
                {
                    return result;
                }
                ctx.Entry(entity).State = System.Data.Entity.EntityState.Deleted;

                ctx.SaveChanges();
                result = true;
            }

            return result;
        }

        public News GetByID(int id)
        {
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            { 
                return ctx.News.Where(p=>p.ID==id).FirstOrDefault();
            }
        }


        /// <summary>
        /// 多条件查询news列表
        /// </summary>
        /// <param name="paging"></param>
        /// <returns></returns>
        public List<News> SearchList(News entity, PagingParam paging)
        {
            List<News> list = new List<News>();
            IQueryable<News> query = null;
          
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            {
                query = ctx.News.AsQueryable();

                if (entity != null)
                {
                    // A NewsType of -1 or below means any type, so 0 is a real filter. PublishDate
                    // acts as an inclusive upper bound unless it is left at DateTime.MinValue, and
                    // Status applies only above 0.
                    if(entity.NewsType > -1)
                    {
                        query = query.Where(p => p.NewsType == entity.NewsType);
                    }

                    if (entity.PublishDate > DateTime.MinValue)
                    {
                        query = query.Where(p => p.PublishDate <= entity.PublishDate);
                    }

                    if (entity.Status>0)
                    {
                        query = query.Where(p => p.Status == entity.Status);
                    }

                }

                // paging must not be null; its RecordCount receives the total of filtered rows
                // before any page is cut.
                paging.RecordCount = query.Count();
                query = query.OrderByDescending(p => p.PublishDate);

                // A PageSize of 0 or less returns every match. Otherwise, PageIndex 3 with
                // PageSize 20 skips 40 rows and returns rows 41 to 60, and PageIndex 0 or 1 gives
                // the first page.
                if (paging.PageSize > 0)
                {
                    if (paging.PageIndex > 1)
                    {
                        query = query.Skip((paging.PageIndex - 1) * paging.PageSize);
                    }

                    list = query.Take(paging.PageSize).ToList();
                }
                else
                {
                    list = query.ToList();
                }
            }

            return list;
        }

    }
}
