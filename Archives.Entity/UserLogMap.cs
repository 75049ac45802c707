/*
 * Configures the Entity Framework model for UserLog: the table UserLog, the key ID, and each
 * listed property bound to the column of the same name. Renaming a C# property keeps its column as
 * long as the string here stays.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Archives.Entity
{
    /// <summary>
    /// Fluent mapping for UserLog rows.
    /// </summary>
    public class UserLogMap : EntityTypeConfiguration<UserLog>
    {
        public UserLogMap()
        {
            HasKey(t => t.ID);

            this.ToTable("UserLog");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.LogType).HasColumnName("LogType");
            Property(t => t.UserId).HasColumnName("UserId");
            Property(t => t.PlatformId).HasColumnName("PlatformId");
            Property(t => t.IPAddress).HasColumnName("IPAddress");
            Property(t => t.CreateTime).HasColumnName("CreateTime");
        }
    }
}
