/*
 * Configures how Entity Framework 6 stores the Company entity. The constructor first declares the
 * key and which string properties are required and how long each may be. It then binds the entity
 * to the Company table and each property to a column of the same name. The two groups of calls set
 * different facets of the same properties, so their order here does not change the result.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Archives.Entity
{
    public class CompanyMap : EntityTypeConfiguration<Company>
    {
        public CompanyMap()
        {
            // ID is the primary key; nothing here says how it is generated, so EF's conventions
            // decide that.
            HasKey(t => t.ID);
            // A required string becomes a non-null column, and EF validation on save rejects a
            // null or an over-long value, such as a 51-character CompanyName.
            Property(t => t.CompanyName).IsRequired().HasMaxLength(50);
            Property(t => t.CompanyAddress).IsRequired().HasMaxLength(50);
            Property(t => t.CompanyCode).IsRequired().HasMaxLength(20);
            // Introduction, TelPhone and Domain have only a length limit, so they may be null.
            Property(t => t.Introduction).HasMaxLength(500);
            Property(t => t.ContactName).IsRequired().HasMaxLength(20);
            Property(t => t.CellPhone).IsRequired().HasMaxLength(20);
            Property(t => t.TelPhone).HasMaxLength(20);
            Property(t => t.Domain).HasMaxLength(50);

            // Each column name below repeats its property name, so renaming a property in code
            // still maps it to the existing column. Status, the counters and the dates have no
            // facets set, so EF's conventions choose their column types.
            this.ToTable("Company");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.CompanyName).HasColumnName("CompanyName");
            Property(t => t.CompanyAddress).HasColumnName("CompanyAddress");
            Property(t => t.CompanyCode).HasColumnName("CompanyCode");
            Property(t => t.Introduction).HasColumnName("Introduction");
            Property(t => t.ContactName).HasColumnName("ContactName");
            Property(t => t.CellPhone).HasColumnName("CellPhone");
            Property(t => t.TelPhone).HasColumnName("TelPhone");
            Property(t => t.Status).HasColumnName("Status");
            Property(t => t.SoftwareVersion).HasColumnName("SoftwareVersion");
            Property(t => t.TotalAmount).HasColumnName("TotalAmount");
            Property(t => t.RegisterTime).HasColumnName("RegisterTime");
            Property(t => t.ExpiredTime).HasColumnName("ExpiredTime");
            Property(t => t.Domain).HasColumnName("Domain");
            Property(t => t.IsOpenSMS).HasColumnName("IsOpenSMS");
            Property(t => t.SMSCount).HasColumnName("SMSCount");
            Property(t => t.SMSUseCount).HasColumnName("SMSUseCount");
            Property(t => t.AllowUserCount).HasColumnName("AllowUserCount");
            Property(t => t.CustomerCount).HasColumnName("CustomerCount");
            Property(t => t.ArchiveCount).HasColumnName("ArchiveCount");
            Property(t => t.NetSpaceCount).HasColumnName("NetSpaceCount");
            Property(t => t.ServiceCardCount).HasColumnName("ServiceCardCount");
            Property(t => t.CreateUserId).HasColumnName("CreateUserId");
            Property(t => t.CreateTime).HasColumnName("CreateTime");
        }
    }
}
