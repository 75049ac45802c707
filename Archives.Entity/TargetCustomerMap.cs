/*
 * Configures the Entity Framework model for TargetCustomer: the table TargetCustomer, the key ID,
 * and twenty-one properties each bound to the column of the same name. Because the names are
 * spelled out, a C# property can be renamed without touching the table, as long as its
 * HasColumnName string stays. A column renamed in the database needs only its string changed here.
 * Any property missing from this list still maps by convention to a column of its own name, so
 * adding a property means adding a matching column, or marking the property as not mapped.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Archives.Entity
{
    /// <summary>
    /// Fluent mapping for TargetCustomer rows.
    /// </summary>
    public class TargetCustomerMap : EntityTypeConfiguration<TargetCustomer>
    {
        public TargetCustomerMap()
        {
            HasKey(t => t.ID);

            this.ToTable("TargetCustomer");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.CustomerName).HasColumnName("CustomerName");
            Property(t => t.ContactAddress).HasColumnName("ContactAddress");
            Property(t => t.ContactUserName).HasColumnName("ContactUserName");
            Property(t => t.CellPhone).HasColumnName("CellPhone");
            Property(t => t.TelPhone).HasColumnName("TelPhone");
            Property(t => t.QQ).HasColumnName("QQ");
            Property(t => t.Email).HasColumnName("Email");
            Property(t => t.Domain).HasColumnName("Domain");
            Property(t => t.ProvinceName).HasColumnName("ProvinceName");
            Property(t => t.CityName).HasColumnName("CityName");
            Property(t => t.IsContact).HasColumnName("IsContact");
            Property(t => t.ContactRemark).HasColumnName("ContactRemark");
            Property(t => t.IsTraded).HasColumnName("IsTraded");
            Property(t => t.IsBuyShowRoom).HasColumnName("IsBuyShowRoom");
            Property(t => t.IsBuyJindu).HasColumnName("IsBuyJindu");
            Property(t => t.IsBuyErp).HasColumnName("IsBuyErp");
            Property(t => t.Remark).HasColumnName("Remark");
            Property(t => t.CreateUserId).HasColumnName("CreateUserId");
            Property(t => t.CreateTime).HasColumnName("CreateTime");
            Property(t => t.UpdateUserId).HasColumnName("UpdateUserId");
            Property(t => t.UpdateTime).HasColumnName("UpdateTime");
        }
    }
}
