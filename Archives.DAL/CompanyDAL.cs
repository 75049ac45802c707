/*
 * Reads and writes Company rows through ArchivesDataContext, opening a fresh context inside every
 * method so no tracked state is shared between calls. Save inserts or updates depending on the ID,
 * DeleteByID and the lookups each locate a single row, and SearchList returns one page of all
 * companies while writing the total row count onto the paging object.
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
    public class CompanyDAL : BizBase<CompanyDAL>
    {

        /// <summary>
        /// An ID above zero is treated as an existing row: Attach plus the Modified state makes
        /// SaveChanges update every mapped column, while an ID of zero or less inserts a new row.
        /// Any exception, including one raised while saving an update, is caught and reported only
        /// as false.
        /// </summary>
        public bool Save(Company entity)
        {
            bool flag = true;
            try
            {
                using (ArchivesDataContext db = new ArchivesDataContext())
                {
                    if (entity.ID > 0)
                    {
                        db.Companies.Attach(entity);
                        db.Entry(entity).State = EntityState.Modified;
                    }
                    else
                    {
                        db.Companies.Add(entity);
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
        /// Returns false when no row has the ID; errors from SaveChanges are not caught here and
        /// reach the caller.
        /// </summary>
        public bool DeleteByID(int id)
        {
            bool flag = false;
            using (ArchivesDataContext db = new ArchivesDataContext())
            {
                var model = db.Companies.Where(p => p.ID == id).FirstOrDefault();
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

        public Company GetByID(int id)
        {
            using (ArchivesDataContext db = new ArchivesDataContext())
            {
                return db.Companies.Where(p => p.ID == id).FirstOrDefault();
            }
        }

        /// <summary>
        /// Only a company whose Status equals CompanyStatus.Open matches; null is returned if none
        /// does.
        /// </summary>
        public Company GetByCompanyCode(string companyCode)
        {
            using (ArchivesDataContext db = new ArchivesDataContext())
            {
                return db.Companies.Where(p => p.CompanyCode == companyCode && p.Status == (int)CompanyStatus.Open).FirstOrDefault();
            }
        }

        /// <summary>
        /// 检验公司是否过期
        /// </summary>
        /// <param name="companyId">公司标识</param>
        public Company CheckIsExpire(int companyId)
        {
            using (ArchivesDataContext db = new ArchivesDataContext())
            {
                // The one-day margin means a company is returned only once ExpiredTime is more
                // than a day before local now: at 13:00 today, an ExpiredTime of yesterday 12:00
                // is returned, while yesterday 14:00 gives null.
                var compareDate = DateTime.Now.AddDays(-1);
                return db.Companies.Where(p => p.ID == companyId && p.ExpiredTime < compareDate).FirstOrDefault();
            }
        }

        public List<Company> SearchList(Company entity, PagingParam paging)
        {
            List<Company> list = new List<Company>();
            IQueryable<Company> source = null;
            using (ArchivesDataContext db = new ArchivesDataContext())
            {
                source = db.Companies.AsQueryable();
                // RecordCount holds the full row total, taken before any paging.
                paging.RecordCount = source.Count();

                source = source.OrderByDescending(p => p.ID);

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
