/*
 * Carries one customer record of a company: contact details, house and decoration data,
 * construction dates and status, and the operator's user name. It holds values only, with no
 * logic.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Archives.Entity
{
    public class CustomerExt
    {
        public int ID { get; set; }
        public int CompanyId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerCode { get; set; }
        public string CellPhone { get; set; }
        public string TelPhone { get; set; }
        public string IDNumber { get; set; }
        public int IsReceiveSMS { get; set; }
        public string BuildingName { get; set; }
        public string HouseType { get; set; }
        /// <summary>
        /// This is a double, so the area can hold fractional values.
        /// </summary>
        public double HouseArea { get; set; }
        public string HouseAddress { get; set; }
        public string DecorationStyle { get; set; }
        /// <summary>
        /// This is nullable, so a missing start or end date stays null instead of defaulting to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public int ConstructionStatus { get; set; }
        public string Remark { get; set; }
        public int Status { get; set; }
        public DateTime LastSearchTime { get; set; }
        public int CreateUserId { get; set; }
        public DateTime CreateTime { get; set; }
        public string OperatorUserName { get; set; }
    }
}
