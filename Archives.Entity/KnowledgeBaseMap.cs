/*
 * Maps the KnowledgeBase entity for Entity Framework 6: ID is the key, Title and NewsContent are
 * required with length limits, and each property is bound to a same-named column of the
 * KnowledgeBase table.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Archives.Entity
{

    public class KnowledgeBaseMap : EntityTypeConfiguration<KnowledgeBase>
    {
        public KnowledgeBaseMap()
        {
            HasKey(t => t.ID);
            Property(t => t.Title).IsRequired().HasMaxLength(50);
            // NewsContent allows 3000 characters, against 2000 for Notice.
            Property(t => t.NewsContent).IsRequired().HasMaxLength(3000);

            this.ToTable("KnowledgeBase");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.Title).HasColumnName("Title");
            Property(t => t.NewsContent).HasColumnName("NewsContent");
            Property(t => t.PublishDate).HasColumnName("PublishDate");
            Property(t => t.Status).HasColumnName("Status");
            Property(t => t.CreateUserId).HasColumnName("CreateUserId");
            Property(t => t.CreateTime).HasColumnName("CreateTime");
        }
    }
}
