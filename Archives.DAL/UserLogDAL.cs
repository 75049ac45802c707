/*
 * Stores and looks up UserLog entries, each method opening and disposing its own
 * ArchivesDataContext. SearchList filters by user and log type when those fields are set on the
 * passed entity, writes the matching total onto the paging object and returns one page ordered by
 * descending ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;

using Common.Data;
using Archives.Entity;

namespace Archives.DAL
{
    public class UserLogDAL : BizBase<UserLogDAL>
    {

        /// <summary>
        /// An ID above zero marks an update of an existing log entry, otherwise an insert;
        /// exceptions are caught and turned into false.
        /// </summary>
        public bool Save(UserLog entity)
        {
            bool flag = true;
            try
            {
                using (ArchivesDataContext db = new ArchivesDataContext())
                {
                    if (entity.ID > 0)
                    {
                        db.UserLogs.Attach(entity);
                        db.Entry(entity).State = EntityState.Modified;
                    }
                    else
                    {
                        db.UserLogs.Add(entity);
                    }
                    db.SaveChanges();
                }
            }
            catch (Exception err)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Loads the row first, so a missing ID returns false without issuing a delete.
        /// </summary>
        public bool DeleteByID(int id)
        {
            bool flag = false;
            using (ArchivesDataContext db = new ArchivesDataContext())
            {
                var model = db.UserLogs.Where(p => p.ID == id).FirstOrDefault();
                if (model == null)
                {
                    return flag;
                }

                db.Entry(model).State = EntityState.Deleted;
                db.SaveChanges();
                flag = true;
            }
            return flag;
        }

        public UserLog GetByID(int id)
        {
            using (ArchivesDataContext db = new ArchivesDataContext())
            {
                return db.UserLogs.Where(p => p.ID == id).FirstOrDefault();
            }
        }

        public List<UserLog> SearchList(UserLog entity, PagingParam paging)
        {
            List<UserLog> list = new List<UserLog>();
            IQueryable<UserLog> source = null;
            using (ArchivesDataContext db = new ArchivesDataContext())
            {
                source = db.UserLogs.AsQueryable();
                // A null entity means no filter at all. Within it, a UserId or LogType of zero or
                // less is ignored, and any filters that are set combine with AND.
                if (entity != null)
                {
                    if (entity.UserId > 0)
                    {
                        source = source.Where(p => p.UserId == entity.UserId);
                    }

                    if (entity.LogType > 0)
                    {
                        source = source.Where(p => p.LogType == entity.LogType);
                    }

                }
                // The total is taken before ordering and paging, so it covers all filtered rows,
                // not just the page.
                paging.RecordCount = source.Count();

                source = source.OrderByDescending(p => p.ID);

                // Paging works as in the other lists: PageIndex 2 with PageSize 10 returns rows 11
                // to 20 of the ID-descending order.
                if (paging.PageSize > 0)
                {
                    if (paging.PageIndex > 1)
                    {
                        source = source.Skip((paging.PageIndex - 1) * paging.PageSize);
                    }
                    list = source.Take(paging.PageSize).ToList();
                }
                else
                {
                    list = source.ToList();
                }
            }
            return list;
        }
    }
}
