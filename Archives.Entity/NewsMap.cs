/*
 * Configures the Entity Framework model for News: the table News, the key ID, and each listed
 * property bound to the column of the same name. Because the names are spelled out, renaming a C#
 * property keeps its column as long as the string here stays. Any property not listed still maps
 * by convention to a column of its own name.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Archives.Entity
{
    /// <summary>
    /// Fluent mapping for News rows.
    /// </summary>
    public class NewsMap : EntityTypeConfiguration<News>
    {
        public NewsMap()
        {
            HasKey(t => t.ID);

            this.ToTable("News");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.NewsType).HasColumnName("NewsType");
            Property(t => t.Title).HasColumnName("Title");
            Property(t => t.NewsContent).HasColumnName("NewsContent");
            Property(t => t.PublishDate).HasColumnName("PublishDate");
            Property(t => t.Keywords).HasColumnName("Keywords");
            Property(t => t.Description).HasColumnName("Description");
            Property(t => t.Status).HasColumnName("Status");
            Property(t => t.IsTop).HasColumnName("IsTop");
            Property(t => t.IsHome).HasColumnName("IsHome");
            Property(t => t.CreateUserId).HasColumnName("CreateUserId");
            Property(t => t.CreateTime).HasColumnName("CreateTime");
        }
    }
}
