/*
 * Saves, deletes, loads and lists TargetCustomer records, and each method creates and disposes its
 * own ArchivesDataContext, so nothing stays tracked between calls. Save inserts when the ID is
 * zero or below and otherwise overwrites the existing row, returning false on any exception.
 * Lookups by ID or by customer name return the first match or null. SearchList stores the total
 * row count in the paging object and then returns one page ordered by descending ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common.Data;
using Archives.Entity;

namespace Archives.DAL
{
    /// <summary>
    /// 数据访问类:TargetCustomer
    /// </summary>
    public class TargetCustomerDAL : BizBase<TargetCustomerDAL>
    {
        #region  BasicMethod

        /// <summary>
        /// 保存
        /// </summary>
        public bool Save(TargetCustomer entity)
        {
            // Any exception thrown inside the try block leaves this method returning false instead
            // of propagating.
            bool status = true;

            try
            {
                using (var context = new ArchivesDataContext())
                {
                    // A positive ID means update, for example ID 7 updates row 7; ID 0 inserts.
                    if (entity.ID > 0)//update
                    {
                        context.TargetCustomers.Attach(entity);

                        // Modified state causes every mapped column to be written, so unset
                        // properties replace stored data.
                        context.Entry(entity).State = System.Data.Entity.EntityState.Modified;
                    }
                    else//insert
                    {
                        context.TargetCustomers.Add(entity);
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
                // This lookup and the later SaveChanges are not wrapped in a try block, so
                // database errors reach the caller.
                var itemDelete = (from p in context.TargetCustomers where p.ID == id select p).FirstOrDefault();

                if (itemDelete == null)
                {
                    // A missing id gives false and no delete is sent.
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
        public TargetCustomer GetByID(int id)
        {

            using (var context = new ArchivesDataContext())
            {
                // Returns null if no customer has this id.
                return (from p in context.TargetCustomers where p.ID == id select p).FirstOrDefault();
            }
        }

        /// <summary>
        /// 根据客户名称获得一个实体类
        /// </summary>
        public TargetCustomer GetByCustomerName(string customerName)
        {

            using (var context = new ArchivesDataContext())
            {
                // The match is on the whole name; if several rows share the name, only the first
                // returned by the database is given, and null is returned when none match.
                return (from p in context.TargetCustomers where p.CustomerName == customerName select p).FirstOrDefault();
            }
        }

        /// <summary>
        /// 列表
        /// </summary>
        public List<TargetCustomer> SearchList(TargetCustomer entity, PagingParam paging)
        {
            List<TargetCustomer> list = new List<TargetCustomer>();

            IQueryable<TargetCustomer> query = null;

            using (var context = new ArchivesDataContext())
            {
                query = context.TargetCustomers.AsQueryable();

                if (entity != null)
                {

                }


                // Because the entity adds no condition, this counts every row in the table and is
                // taken before paging.
                paging.RecordCount = query.Count();


                // Descending ID order keeps pages stable, with the newest IDs first.
                query = query.OrderByDescending(p => p.ID);

                // PageSize 20 with PageIndex 2 skips 20 rows and takes 20; a PageSize of zero or
                // below returns all rows.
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
