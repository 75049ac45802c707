/*
 * Maps the Notice entity for Entity Framework 6 to the Notice table: ID is the key, Title and
 * NewsContent are required and length-limited, and every property uses its own name as its column
 * name.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Archives.Entity
{
    public class NoticeMap : EntityTypeConfiguration<Notice>
    {
        public NoticeMap()
        {
            HasKey(t => t.ID);
            Property(t => t.Title).IsRequired().HasMaxLength(50);
            Property(t => t.NewsContent).IsRequired().HasMaxLength(2000);

            this.ToTable("Notice");
            Property(t => t.ID).HasColumnName("ID");
            // CompanyId is mapped as a plain column; no relationship to Company is configured
            // here.
            Property(t => t.CompanyId).HasColumnName("CompanyId");
            Property(t => t.Title).HasColumnName("Title");
            Property(t => t.NewsContent).HasColumnName("NewsContent");
            Property(t => t.Status).HasColumnName("Status");
            Property(t => t.CreateUserId).HasColumnName("CreateUserId");
            Property(t => t.CreateTime).HasColumnName("CreateTime");
        }
    }
}
