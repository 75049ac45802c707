/*
 * Persists and queries KnowledgeBase rows, each method using its own short-lived
 * ArchivesDataContext. SearchList narrows the set using the optional filter fields on the passed
 * entity, records how many rows match, orders them newest published first and returns the
 * requested page.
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
    public class KnowledgeBaseDAL : BizBase<KnowledgeBaseDAL>
    {

        /// <summary>
        /// Uses the same insert-or-update rule as the other DAL classes: an ID above zero updates
        /// every column of the attached entity, otherwise a new row is added. Any failure yields
        /// false.
        /// </summary>
        public bool Save(KnowledgeBase entity)
        {
            bool flag = true;
            try
            {
                using (ArchivesDataContext db = new ArchivesDataContext())
                {
                    if (entity.ID > 0)
                    {
                        db.KnowledgeBases.Attach(entity);
                        db.Entry(entity).State = EntityState.Modified;
                    }
                    else
                    {
                        db.KnowledgeBases.Add(entity);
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

        public bool DeleteByID(int id)
        {
            bool flag = false;
            using (ArchivesDataContext db = new ArchivesDataContext())
            {
                var model = db.KnowledgeBases.Where(p => p.ID == id).FirstOrDefault();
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

        public KnowledgeBase GetByID(int id)
        {
            using (ArchivesDataContext db = new ArchivesDataContext())
            {
                return db.KnowledgeBases.Where(p => p.ID == id).FirstOrDefault();
            }
        }

        public List<KnowledgeBase> SearchList(KnowledgeBase entity, PagingParam paging)
        {
            List<KnowledgeBase> list = new List<KnowledgeBase>();
            IQueryable<KnowledgeBase> source = null;
            using (ArchivesDataContext db = new ArchivesDataContext())
            {
                source = db.KnowledgeBases.AsQueryable();
                if (entity != null)
                {
                    // DateTime.MinValue is the unset default, so a filled PublishDate keeps only
                    // items published on or before it.
                    if (entity.PublishDate > DateTime.MinValue)
                    {
                        source = source.Where(p => p.PublishDate <= entity.PublishDate);
                    }

                    // A Status of zero or less leaves the status unfiltered.
                    if (entity.Status > 0)
                    {
                        source = source.Where(p => p.Status == entity.Status);
                    }

                }
                // The count is taken after filtering but before Skip/Take, so RecordCount is the
                // total of all matching rows for the pager.
                paging.RecordCount = source.Count();

                source = source.OrderByDescending(p => p.PublishDate);

                // PageIndex is one-based: PageIndex 3 with PageSize 20 skips 40 rows and takes
                // rows 41 to 60. A PageIndex of 1 or less gives the first page, and a PageSize of
                // zero or less returns every matching row.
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
