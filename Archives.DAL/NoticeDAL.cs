/*
 * Saves, deletes, loads and lists Notice records, and each method opens its own
 * ArchivesDataContext and disposes it before returning, so no context or change tracking is shared
 * between calls. Save decides between insert and update from the entity's ID. SearchList builds
 * one query from optional filters, stores the filtered total in the paging object, then returns a
 * single page ordered newest first. Entities that are returned are no longer tracked once their
 * context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common.Data;
using Archives.Entity;

namespace Archives.DAL
{
    /// <summary>
    /// 数据访问类:Notice
    /// </summary>
    public class NoticeDAL : BizBase<NoticeDAL>
    {
        #region  BasicMethod

        /// <summary>
        /// 保存
        /// </summary>
        public bool Save(Notice entity)
        {
            // The status stays true unless an exception is thrown while creating the context,
            // attaching, adding or calling SaveChanges; any such exception is swallowed and
            // reported as false.
            bool status = true;

            try
            {
                using (var context = new ArchivesDataContext())
                {
                    // A positive ID is treated as an existing row: ID 15 is attached and updated,
                    // while ID 0 or a negative ID is inserted.
                    if (entity.ID > 0)//update
                    {
                        context.Notices.Attach(entity);

                        // Marking the whole entity Modified makes SaveChanges write every mapped
                        // column, so any property the caller left unset overwrites the stored
                        // value.
                        context.Entry(entity).State = System.Data.Entity.EntityState.Modified;
                    }
                    else//insert
                    {
                        context.Notices.Add(entity);
                    }

                    context.SaveChanges();
                }
            }
            catch (Exception)
            {

                status = false;
            }

            return status;
        }


        /// <summary>
        /// 根据ID删除一条数据
        /// </summary>
        public bool DeleteByID(int id)
        {
            bool status = false;

            using (var context = new ArchivesDataContext())
            {
                // This is outside any try block, so a database error here or in SaveChanges
                // reaches the caller instead of becoming false.
                var itemDelete = (from p in context.Notices where p.ID == id select p).FirstOrDefault();

                // An unknown id returns false without issuing a delete.
                if (itemDelete == null)
                {
                    return status;
                }

                context.Entry(itemDelete).State = System.Data.Entity.EntityState.Deleted;

                context.SaveChanges();

                status = true;
            }
            return status;
        }

        /// <summary>
        /// 根据ID获得一个实体类
        /// </summary>
        public Notice GetByID(int id)
        {

            using (var context = new ArchivesDataContext())
            {
                // Returns null when no row has this id.
                return (from p in context.Notices where p.ID == id select p).FirstOrDefault();
            }
        }

        /// <summary>
        /// 列表
        /// </summary>
        public List<Notice> SearchList(Notice entity, PagingParam paging)
        {
            List<Notice> list = new List<Notice>();

            IQueryable<Notice> query = null;

            using (var context = new ArchivesDataContext())
            {
                query = context.Notices.AsQueryable();

                // A null entity, or a CompanyId or Status of zero or below, leaves that filter
                // off, so 0 means any value.
                if (entity != null)
                {
                    if (entity.CompanyId > 0)
                    {
                        query = query.Where(p => p.CompanyId == entity.CompanyId);
                    }
                    if (entity.Status > 0)
                    {
                        query = query.Where(p => p.Status == entity.Status);
                    }
                }


                // The count is taken after filtering but before paging, so RecordCount is the
                // total across all pages.
                paging.RecordCount = query.Count();


                // Ordering by descending ID before Skip keeps page boundaries fixed and puts the
                // highest IDs first.
                query = query.OrderByDescending(p => p.ID);

                // With PageSize 10 and PageIndex 3, 20 rows are skipped and 10 taken; a PageIndex
                // of 1 or below skips nothing, and a PageSize of 0 or less returns every matching
                // row.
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

        #endregion  BasicMethod

        #region  ExtensionMethod


        #endregion  ExtensionMethod
    }
}
