/*
 * Configures the Entity Framework model for Archive: the table Archive, the key ID, and each
 * listed property bound to the column of the same name. Because the column names are spelled out,
 * renaming a C# property keeps its column as long as the string here stays the same.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Archives.Entity
{
    /// <summary>
    /// Fluent mapping for Archive rows.
    /// </summary>
    public class ArchiveMap : EntityTypeConfiguration<Archive>
    {
        public ArchiveMap()
        {
            HasKey(t => t.ID);

            this.ToTable("Archive");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.CompanyId).HasColumnName("CompanyId");
            Property(t => t.CustomerId).HasColumnName("CustomerId");
            Property(t => t.ProgressType).HasColumnName("ProgressType");
            Property(t => t.Title).HasColumnName("Title");
            // The property and the column are both named Desciption, so renaming the property
            // needs this string left as it is.
            Property(t => t.Desciption).HasColumnName("Desciption");
            Property(t => t.ImageUrl).HasColumnName("ImageUrl");
            Property(t => t.IsDelete).HasColumnName("IsDelete");
            Property(t => t.UpdateUserId).HasColumnName("UpdateUserId");
            Property(t => t.UpdateTime).HasColumnName("UpdateTime");
            Property(t => t.CreateUserId).HasColumnName("CreateUserId");
            Property(t => t.CreateTime).HasColumnName("CreateTime");
        }
    }
}
