/*
 * Carries one progress entry tied to a customer and a company, with audit fields and the
 * customer's name. It is a plain property bag with no logic or validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Archives.Entity
{
    public class ArchiveExt
    {
        public int ID { get; set; }
        public int CompanyId { get; set; }
        public int CustomerId { get; set; }
        public string ProgressType { get; set; }
        public string Title { get; set; }
        public string Desciption { get; set; }
        public string ImageUrl { get; set; }
        public int IsDelete { get; set; }
        public int UpdateUserId { get; set; }
        /// <summary>
        /// This is not nullable, so an unset time reads as DateTime.MinValue.
        /// </summary>
        public DateTime UpdateTime { get; set; }
        public int CreateUserId { get; set; }
        public DateTime CreateTime { get; set; }

        public string CustomerName { get; set; }
    }
}
