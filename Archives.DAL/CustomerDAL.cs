/*
 * Reads and writes Customer rows, opening a fresh ArchivesDataContext for every call, so no entity
 * stays tracked between methods and every object returned is detached. Save inserts or updates
 * depending on whether ID is set, and DeleteByID removes the row outright. The lookups return null
 * when nothing matches. GetByCustomerCode and GetCustomerCount see only rows whose Status equals
 * CustomerStatus.Normal (1), while GetByID sees every status and SearchList filters by status only
 * when asked. SearchList also writes the filtered total into the PagingParam it is given, then
 * returns one page.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Archives.Entity;
using Common.Data;

namespace Archives.DAL
{
    public class CustomerDAL : BizBase<CustomerDAL>
    {
        public bool Save(Customer entity)
        {
            var returnValue = true;
            try
            {
                using (var context = new ArchivesDataContext())
                {
                    // An ID above zero is taken as an existing row. Attach plus Modified makes
                    // SaveChanges write every mapped column from this object, so fields the caller
                    // left unset overwrite the stored values. An ID of 0 or less inserts instead.
                    if (entity.ID > 0)
                    {
                        context.Customers.Attach(entity);
                        context.Entry(entity).State = EntityState.Modified;
                    }
                    else
                    {
                        context.Customers.Add(entity);
                    }
                    context.SaveChanges();
                }
            }
            catch (Exception)
            {
                // Every failure becomes false and the exception is dropped. This includes an
                // update whose ID matches no row, which Entity Framework reports as a concurrency
                // exception.
                returnValue = false;
            }
            return returnValue;
        }

        public bool DeleteByID(int id)
        {
            var returnValue = false;
            using (var context = new ArchivesDataContext())
            {
                // The row is loaded first, so a missing ID returns false without deleting
                // anything. Unlike Save, errors from SaveChanges are not caught here.
                var entity = context.Customers.Where(p => p.ID == id).FirstOrDefault();
                if (entity != null)
                {
                    context.Entry(entity).State = EntityState.Deleted;
                    context.SaveChanges();
                    returnValue = true;
                }
            }
            return returnValue;
        }

        public Customer GetByID(int id)
        {
            using (var context = new ArchivesDataContext())
            {
                return context.Customers.Where(p => p.ID == id).FirstOrDefault();
            }
        }

        /// <summary>
        /// 根据业主编码获取正常状态的业主
        /// </summary>
        public Customer GetByCustomerCode(string customerCode)
        {
            using (var context = new ArchivesDataContext())
            {
                // If several normal rows share the code, which one is returned is not fixed,
                // because the query has no ordering.
                return context.Customers.Where(p => p.CustomerCode == customerCode && p.Status == (int)CustomerStatus.Normal).FirstOrDefault();
            }
        }

        /// <summary>
        /// 公司正常状态的业主数量
        /// </summary>
        public int GetCustomerCount(int companyId)
        {
            using (var context = new ArchivesDataContext())
            {
                return context.Customers.Where(p => p.CompanyId == companyId && p.Status == (int)CustomerStatus.Normal).Count();
            }
        }

        public List<CustomerExt> SearchList(Customer entity, PagingParam paging)
        {
            var returnValue = new List<CustomerExt>();
            using (var context = new ArchivesDataContext())
            {
                // 左连接创建业主的操作员，取其姓名
                var query = from c in context.Customers
                            join t1 in context.Operators on c.CreateUserId equals t1.ID into temp
                            from t1 in temp.DefaultIfEmpty()
                            select new CustomerExt
                            {
                                // After the outer join t1 can be null. In LINQ to Entities reading
                                // t1.UserName then becomes a SQL null instead of throwing, so
                                // OperatorUserName is null for customers without a matching
                                // operator.
                                ID = c.ID,
                                CompanyId = c.CompanyId,
                                CustomerName = c.CustomerName,
                                CustomerCode = c.CustomerCode,
                                CellPhone = c.CellPhone,
                                TelPhone = c.TelPhone,
                                IDNumber = c.IDNumber,
                                IsReceiveSMS = c.IsReceiveSMS,
                                BuildingName = c.BuildingName,
                                HouseType = c.HouseType,
                                HouseArea = c.HouseArea,
                                HouseAddress = c.HouseAddress,
                                DecorationStyle = c.DecorationStyle,
                                StartTime = c.StartTime,
                                EndTime = c.EndTime,
                                ConstructionStatus = c.ConstructionStatus,
                                Remark = c.Remark,
                                Status = c.Status,
                                LastSearchTime = c.LastSearchTime,
                                CreateUserId = c.CreateUserId,
                                CreateTime = c.CreateTime,
                                OperatorUserName = t1.UserName
                            };

                if (entity != null)
                {
                    if (entity.CompanyId > 0)
                    {
                        query = query.Where(p => p.CompanyId == entity.CompanyId);
                    }
                    // A status of -1 or lower turns this filter off. Any other value, 0 included,
                    // keeps only rows with exactly that status.
                    if (entity.Status > -1)
                    {
                        query = query.Where(p => p.Status == entity.Status);
                    }
                }
                // The total is counted after filtering and before paging, and PageIndex counts
                // from 1. For example, 23 matches with PageSize 10 give RecordCount 23, and
                // PageIndex 3 skips 20 and returns the last 3 rows, highest ID first.
                paging.RecordCount = query.Count();
                returnValue = query.OrderByDescending(p => p.ID).Skip((paging.PageIndex - 1) * paging.PageSize).Take(paging.PageSize).ToList();
            }
            return returnValue;
        }
    }
}
