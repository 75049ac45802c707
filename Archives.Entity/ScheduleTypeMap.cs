/*
 * Configures the Entity Framework model for ScheduleType: the table ScheduleType, the key ID, and
 * the ScheduleName, Sort and Status properties bound to columns of the same name.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Archives.Entity
{
    /// <summary>
    /// Fluent mapping for ScheduleType rows.
    /// </summary>
    public class ScheduleTypeMap : EntityTypeConfiguration<ScheduleType>
    {
        public ScheduleTypeMap()
        {
            HasKey(t => t.ID);

            this.ToTable("ScheduleType");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.ScheduleName).HasColumnName("ScheduleName");
            Property(t => t.Sort).HasColumnName("Sort");
            Property(t => t.Status).HasColumnName("Status");
        }
    }
}
