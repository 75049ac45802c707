/*
 * Stores, deletes, loads, counts and pages Operator rows through OperatorDAL.Instance, and looks
 * up operators for sign-in by account. Each method uses its own short-lived context, so returned
 * entities are detached. Save inserts when ID is below 1 and otherwise overwrites every mapped
 * column of the existing row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Archives.Entity;
using Common.Data;

namespace Archives.DAL
{
    public class OperatorDAL : BizBase<OperatorDAL>
    {
         public bool Save(Operator entity)
        {
            bool result = true;
            try
            {
                using (ArchivesDataContext ctx = new ArchivesDataContext())
                {
                    if (entity.ID < 1)
                    {
                        ctx.Operators.Add(entity);
                    }
                    else
                    {
                        ctx.Operators.Attach(entity);
                        ctx.Entry(entity).State = System.Data.Entity.EntityState.Modified;
                    }

                    ctx.SaveChanges();

                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed; the caller only sees false.
                result = false;
            }

            return result;

        }

        public bool DeleteByID(int id)
        {
            bool result = false;
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            {
                Operator entity = ctx.Operators.Where(p => p.ID == id).FirstOrDefault();
                // Returns false only when no row matches; errors from SaveChanges propagate to the
                // caller.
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

        public Operator GetByID(int id)
        {
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            {
                return ctx.Operators.Where(p => p.ID == id).FirstOrDefault();
            }
        }

        public Operator GetByNameAndPwd(string userName,string password)
        {
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            {
                // Matches the account and the stored password value exactly, and only for
                // operators whose Status is Normal. A disabled account and a wrong password both
                // give null, so callers can't tell them apart.
                return ctx.Operators.Where(p =>p.LoginAccount==userName && p.LoginPassword==password && p.Status==(int)OperatorStatus.Normal).FirstOrDefault();
            }
        }

        public Operator GetByUserAccount(string userName)
        {
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            {
                // Works like GetByNameAndPwd without the password test. Null means no Normal
                // operator holds this account, and if several do, FirstOrDefault returns whichever
                // row the database yields first.
                return ctx.Operators.Where(p => p.LoginAccount == userName  && p.Status == (int)OperatorStatus.Normal).FirstOrDefault();
            }
        }

        /// <summary>
        /// 根据公司ID获取对应管理员个数
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public int GetOperatorCount(int companyId)
        { 
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            {
               // Only Normal operators are counted, and the count runs in the database rather than
               // by loading rows.
               return ctx.Operators.Where(p => p.CompanyId == companyId && p.Status==(int)OperatorStatus.Normal ).Count();
            }
        }

        /// <summary>
        /// 多条件查询Operator列表
        /// </summary>
        /// <param name="paging"></param>
        /// <returns></returns>
        public List<Operator> SearchList(Operator entity, PagingParam paging)
        {
            List<Operator> list = new List<Operator>();
            IQueryable<Operator> query = null;
          
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            {
                query = ctx.Operators.AsQueryable();

                if (entity != null)
                {
                    // With a null entity no filter is applied; CompanyId and Status each filter
                    // only when above 0.
                    if(entity.CompanyId > 0)
                    {
                        query = query.Where(p => p.CompanyId == entity.CompanyId);
                    }

                    if (entity.Status > 0)
                    {
                        query = query.Where(p => p.Status == entity.Status);
                    }

                }

                paging.RecordCount = query.Count();
                // Sorting by ID descending puts the highest IDs first. The sort must come before
                // Skip, which Entity Framework rejects on an unordered query.
                query = query.OrderByDescending(p => p.ID);

                // A PageSize of 0 or less returns all matches; PageIndex 2 with PageSize 10 skips
                // 10 rows and returns rows 11 to 20.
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
