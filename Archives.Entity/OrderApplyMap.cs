/*
 * Configures the Entity Framework model for OrderApply: the table OrderApply, the key ID, and
 * nineteen properties each bound to the column of the same name. Because the column names are
 * written out, a C# property can be renamed without touching the database, as long as its
 * HasColumnName string stays. A column renamed in the database needs only the string changed. Any
 * property left out of this list still maps by Entity Framework's convention to a column named
 * after it.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Archives.Entity
{
    /// <summary>
    /// Fluent mapping for OrderApply rows.
    /// </summary>
    public class OrderApplyMap : EntityTypeConfiguration<OrderApply>
    {
        public OrderApplyMap()
        {
            HasKey(t => t.ID);

            this.ToTable("OrderApply");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.CompanyName).HasColumnName("CompanyName");
            Property(t => t.CompanyAddress).HasColumnName("CompanyAddress");
            Property(t => t.ContactUser).HasColumnName("ContactUser");
            Property(t => t.TelPhone).HasColumnName("TelPhone");
            Property(t => t.CellPhone).HasColumnName("CellPhone");
            Property(t => t.QQ).HasColumnName("QQ");
            Property(t => t.Email).HasColumnName("Email");
            Property(t => t.SoftType).HasColumnName("SoftType");
            Property(t => t.OrderType).HasColumnName("OrderType");
            Property(t => t.OrderChannel).HasColumnName("OrderChannel");
            Property(t => t.Message).HasColumnName("Message");
            Property(t => t.IsBest).HasColumnName("IsBest");
            Property(t => t.IsHandle).HasColumnName("IsHandle");
            Property(t => t.HandleUser).HasColumnName("HandleUser");
            Property(t => t.HandleResult).HasColumnName("HandleResult");
            Property(t => t.HandleTime).HasColumnName("HandleTime");
            Property(t => t.HandleRemark).HasColumnName("HandleRemark");
            Property(t => t.CreateTime).HasColumnName("CreateTime");
        }
    }
}
