/*
 * Stores, deletes, loads and pages OrderApply rows through OrderApplyDAL.Instance. Each call uses
 * its own context that is disposed before returning, so entities handed back are detached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Archives.Entity;
using Common.Data;

namespace Archives.DAL
{
    public class OrderApplyDAL : BizBase<OrderApplyDAL>
    {
         public bool Save(OrderApply entity)
        {
            bool result = true;
            try
            {
                using (ArchivesDataContext ctx = new ArchivesDataContext())
                {
                    // An ID below 1 inserts; otherwise the entity is attached as Modified and
                    // every mapped column of the row with that ID is overwritten.
                    if (entity.ID < 1)
                    {
                        ctx.OrderApplies.Add(entity);
                    }
                    else
                    {
                        ctx.OrderApplies.Attach(entity);
                        ctx.Entry(entity).State = System.Data.Entity.EntityState.Modified;
                    }

                    ctx.SaveChanges();

                }
            }
            catch (Exception ex)
            {
                // Any exception is swallowed and reported only as false.
                result = false;
            }

            return result;

        }

        public bool DeleteByID(int id)
        {
            bool result = false;
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            {
                OrderApply entity = ctx.OrderApplies.Where(p => p.ID == id).FirstOrDefault();
                // Returns false only for an unknown id; exceptions from SaveChanges reach the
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

        public OrderApply GetByID(int id)
        {
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            {
                return ctx.OrderApplies.Where(p => p.ID == id).FirstOrDefault();
            }
        }


        /// <summary>
        /// 多条件查询OrderApply列表
        /// </summary>
        /// <param name="paging"></param>
        /// <returns></returns>
        public List<OrderApply> SearchList(OrderApply entity, PagingParam paging)
        {
            List<OrderApply> list = new List<OrderApply>();
            IQueryable<OrderApply> query = null;
          
            using (ArchivesDataContext ctx = new ArchivesDataContext())
            {
                // The query covers all OrderApply rows; RecordCount receives their total before
                // paging, so paging must not be null.
                query = ctx.OrderApplies.AsQueryable();


                paging.RecordCount = query.Count();
                // Ordering by ID descending comes before Skip, which Entity Framework requires.
                // With PageSize 15 and PageIndex 2, rows 16 to 30 are returned, and a PageSize of
                // 0 or less returns all rows.
                query = query.OrderByDescending(p => p.ID);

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
