/*
 * Configures the Entity Framework model for Operator: the table Operator, the key ID, and each
 * listed property bound to the column of the same name, so renaming a property keeps its column as
 * long as the string stays.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Archives.Entity
{
    /// <summary>
    /// Fluent mapping for Operator rows.
    /// </summary>
    public class OperatorMap : EntityTypeConfiguration<Operator>
    {
        public OperatorMap()
        {
            HasKey(t => t.ID);

            this.ToTable("Operator");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.CompanyId).HasColumnName("CompanyId");
            // This is the value CustomerDAL.SearchList joins in as OperatorUserName, naming the
            // creator of each customer.
            Property(t => t.UserName).HasColumnName("UserName");
            Property(t => t.LoginAccount).HasColumnName("LoginAccount");
            Property(t => t.LoginPassword).HasColumnName("LoginPassword");
            Property(t => t.IsManager).HasColumnName("IsManager");
            Property(t => t.TelPhone).HasColumnName("TelPhone");
            Property(t => t.Position).HasColumnName("Position");
            Property(t => t.Status).HasColumnName("Status");
            Property(t => t.CreateUserId).HasColumnName("CreateUserId");
            Property(t => t.CreateTime).HasColumnName("CreateTime");
        }
    }
}
