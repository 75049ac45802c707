/*
 * Configures the Entity Framework model for Customer: the table Customer, the key ID, and twenty
 * properties each bound to the column of the same name. CustomerDAL queries go through this
 * mapping, so a column renamed in the database must be changed in the matching HasColumnName
 * string. Any property not listed here still maps by convention to a column of its own name.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Archives.Entity
{
    /// <summary>
    /// Fluent mapping for Customer rows.
    /// </summary>
    public class CustomerMap : EntityTypeConfiguration<Customer>
    {
        public CustomerMap()
        {
            // CustomerDAL.Save relies on this key, attaching the entity for update when ID is
            // above zero and inserting it otherwise.
            HasKey(t => t.ID);

            this.ToTable("Customer");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.CompanyId).HasColumnName("CompanyId");
            Property(t => t.CustomerName).HasColumnName("CustomerName");
            Property(t => t.CustomerCode).HasColumnName("CustomerCode");
            Property(t => t.CellPhone).HasColumnName("CellPhone");
            Property(t => t.TelPhone).HasColumnName("TelPhone");
            Property(t => t.IDNumber).HasColumnName("IDNumber");
            Property(t => t.IsReceiveSMS).HasColumnName("IsReceiveSMS");
            Property(t => t.BuildingName).HasColumnName("BuildingName");
            Property(t => t.HouseType).HasColumnName("HouseType");
            Property(t => t.HouseArea).HasColumnName("HouseArea");
            Property(t => t.HouseAddress).HasColumnName("HouseAddress");
            Property(t => t.DecorationStyle).HasColumnName("DecorationStyle");
            Property(t => t.StartTime).HasColumnName("StartTime");
            Property(t => t.EndTime).HasColumnName("EndTime");
            Property(t => t.ConstructionStatus).HasColumnName("ConstructionStatus");
            Property(t => t.Remark).HasColumnName("Remark");
            // CustomerDAL compares this column with CustomerStatus.Normal (1) in its code lookup
            // and its company count.
            Property(t => t.Status).HasColumnName("Status");
            Property(t => t.LastSearchTime).HasColumnName("LastSearchTime");
            Property(t => t.CreateUserId).HasColumnName("CreateUserId");
            Property(t => t.CreateTime).HasColumnName("CreateTime");
        }
    }
}
