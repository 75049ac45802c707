/*
 * Saves, deletes, loads and lists ScheduleType records, and each method uses its own short-lived
 * ArchivesDataContext, so calls share no tracking state. Save inserts or updates depending on
 * whether the ID is positive, and it reports failures as false instead of throwing. SearchList
 * filters by status, records the filtered total in the paging object, and returns one page sorted
 * by the Sort column.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common.Data;
using Archives.Entity;

namespace Archives.DAL
{
    /// <summary>
    /// 数据访问类:ScheduleType
    /// </summary>
    public class ScheduleTypeDAL : BizBase<ScheduleTypeDAL>
    {
        #region  BasicMethod

        /// <summary>
        /// 保存
        /// </summary>
        public bool Save(ScheduleType entity)
        {
            // Any exception during context creation, attach, add or SaveChanges is caught and
            // turned into a false result.
            bool status = true;

            try
            {
                using (var context = new ArchivesDataContext())
                {
                    // ID 0 or below inserts a new row; a positive ID updates the row with that
                    // key.
                    if (entity.ID > 0)//update
                    {
                        context.ScheduleTypes.Attach(entity);

                        // All mapped columns are written on update, not only changed ones, so the
                        // entity must carry every current value.
                        context.Entry(entity).State = System.Data.Entity.EntityState.Modified;
                    }
                    else//insert
                    {
                        context.ScheduleTypes.Add(entity);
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
                // Errors from this lookup or from SaveChanges are not caught, unlike in Save.
                var itemDelete = (from p in context.ScheduleTypes where p.ID == id select p).FirstOrDefault();

                if (itemDelete == null)
                {
                    // Returns false when no row has the id.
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
        public Archives.Entity.ScheduleType GetByID(int id)
        {

            using (var context = new ArchivesDataContext())
            {
                // Null is returned when the id does not exist.
                return (from p in context.ScheduleTypes where p.ID == id select p).FirstOrDefault();
            }
        }

        /// <summary>
        /// 列表
        /// </summary>
        public List<Archives.Entity.ScheduleType> SearchList(Archives.Entity.ScheduleType entity, PagingParam paging)
        {
            List<Archives.Entity.ScheduleType> list = new List<ScheduleType>();

            IQueryable<Archives.Entity.ScheduleType> query = null;

            using (var context = new ArchivesDataContext())
            {
                query = context.ScheduleTypes.AsQueryable();

                if (entity != null)
                {
                    // The threshold is -1, so Status 0 is a real filter value here; only a Status
                    // of -1 or below returns all statuses.
                    if (entity.Status > -1)
                    {
                        query = query.Where(p => p.Status == entity.Status);
                    }
                }


                // Counts filtered rows before Skip and Take, giving the total for all pages.
                paging.RecordCount = query.Count();


                // Ascending Sort order also fixes which rows fall on each page.
                query = query.OrderBy(p => p.Sort);

                if (paging.PageSize > 0)
                {
                    if (paging.PageIndex > 1)
                    {
                        // Page numbers start at 1: PageIndex 2 with PageSize 5 skips 5 rows;
                        // PageSize 0 or less returns the whole filtered list.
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
