/*
 * Reads and writes Archive records through Entity Framework. Every public method opens its own
 * ArchivesDataContext and disposes it before returning, so no state is shared between calls. Save
 * inserts or updates depending on the ID, and SearchList left-joins customers, applies optional
 * filters, and returns one page while reporting the total match count through the paging object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using Archives.Entity;
using Common.Data;

namespace Archives.DAL
{
    public class ArchiveDAL : BizBase<ArchiveDAL>
    {
        public bool Save(Archive entity)
        {
            var returnValue = true;
            try
            {
                using (var context = new ArchivesDataContext())
                {
                    // A positive ID is treated as an existing row. Marking the attached entity
                    // Modified writes every mapped column, so the caller must pass a fully
                    // populated entity. An ID of zero or below inserts a new row instead.
                    if (entity.ID > 0)
                    {
                        context.Archives.Attach(entity);
                        context.Entry(entity).State = EntityState.Modified;
                    }
                    else
                    {
                        context.Archives.Add(entity);
                    }
                    context.SaveChanges();
                }
            }
            catch (Exception)
            {
                // Any exception from attach or SaveChanges is caught here, so callers only see
                // false.
                returnValue = false;
            }
            return returnValue;
        }

        public bool DeleteByID(int id)
        {
            var returnValue = false;
            using (var context = new ArchivesDataContext())
            {
                // The row is loaded first, so an unknown ID returns false without writing.
                // Exceptions from SaveChanges propagate, unlike in Save.
                var entity = context.Archives.Where(p => p.ID == id).FirstOrDefault();
                if (entity != null)
                {
                    context.Entry(entity).State = EntityState.Deleted;
                    context.SaveChanges();
                    returnValue = true;
                }
            }
            return returnValue;
        }

        public Archive GetByID(int id)
        {
            using (var context = new ArchivesDataContext())
            {
                return context.Archives.Where(p => p.ID == id).FirstOrDefault();
            }
        }

        public int GetArchiveCount(int companyId)
        {
            using (var context = new ArchivesDataContext())
            {
                // Soft-deleted rows are left out, because only rows whose IsDelete equals
                // NotDelete are counted.
                return context.Archives.Where(p => p.CompanyId == companyId && p.IsDelete == (int)IsDelete.NotDelete).Count();
            }
        }

        public List<ArchiveExt> SearchList(Archive entity, PagingParam paging)
        {

            var returnValue = new List<ArchiveExt>();
            using (var context = new ArchivesDataContext())
            {
                // The left join keeps archives that have no matching customer, and their
                // CustomerName comes back null.
                var query = from a in context.Archives
                            join t1 in context.Customers on a.CustomerId equals t1.ID into temp
                            from t1 in temp.DefaultIfEmpty()
                            select new ArchiveExt
                            {
                                ID = a.ID,
                                CompanyId = a.CompanyId,
                                CustomerId = a.CustomerId,
                                ProgressType = a.ProgressType,
                                Title = a.Title,
                                Desciption = a.Desciption,
                                ImageUrl = a.ImageUrl,
                                IsDelete = a.IsDelete,
                                UpdateUserId = a.UpdateUserId,
                                UpdateTime = a.UpdateTime,
                                CreateUserId = a.CreateUserId,
                                CreateTime = a.CreateTime,
                                CustomerName = t1.CustomerName
                            };

                // A null filter skips all conditions and pages over every archive.
                if (entity != null)
                {
                    if (entity.CompanyId > 0)
                    {
                        query = query.Where(p => p.CompanyId == entity.CompanyId);                        
                    }
                    if (entity.CustomerId > 0)
                    {
                        query = query.Where(p => p.CustomerId == entity.CustomerId);
                    }
                    // Passing -1 for IsDelete disables this filter, so deleted and non-deleted
                    // rows both match.
                    if (entity.IsDelete > -1)
                    {
                        query = query.Where(p => p.IsDelete == entity.IsDelete);
                    }
                }
                // The count is taken before paging, so RecordCount is the total number of matches,
                // not the size of the page.
                paging.RecordCount = query.Count();
                // PageIndex is 1-based: with PageIndex 3 and PageSize 20, 40 rows are skipped and
                // rows 41–60 come back, newest ID first.
                returnValue = query.OrderByDescending(p => p.ID).Skip((paging.PageIndex - 1) * paging.PageSize).Take(paging.PageSize).ToList();
                
            }

            return returnValue;
        }
    }
}
