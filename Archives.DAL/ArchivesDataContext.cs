/*
 * Defines the Entity Framework context for the archive database. It exposes one DbSet per entity
 * and binds each entity to its mapping class when the model is built. The DAL classes open a fresh
 * instance for each call and dispose it before returning.
 */
using Archives.Entity;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Archives.DAL
{
    public class ArchivesDataContext : DbContext
    {
        static ArchivesDataContext()
        {
            // A null initializer stops Entity Framework from creating or changing the schema, so
            // the database must already match the maps below.
            Database.SetInitializer<ArchivesDataContext>(null);
        }

        /// <summary>
        /// The "Name=" form requires a connection string with this name in the application config;
        /// if none exists, Entity Framework throws instead of building one by convention.
        /// </summary>
        public ArchivesDataContext()
            : base("Name=ArchivesDataContext")
        {
        }

        public DbSet<Archive> Archives { get; set; }
        public DbSet<Company> Companies { get; set; }
        public DbSet<Customer> Customers { get; set; }
        public DbSet<KnowledgeBase> KnowledgeBases { get; set; }
        public DbSet<News> News { get; set; }
        public DbSet<Notice> Notices { get; set; }
        public DbSet<Operator> Operators { get; set; }
        public DbSet<OrderApply> OrderApplies { get; set; }
        public DbSet<ScheduleType> ScheduleTypes { get; set; }
        public DbSet<TargetCustomer> TargetCustomers { get; set; }
        public DbSet<UserLog> UserLogs { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new ArchiveMap());
            modelBuilder.Configurations.Add(new CompanyMap());
            modelBuilder.Configurations.Add(new CustomerMap());
            modelBuilder.Configurations.Add(new KnowledgeBaseMap());
            modelBuilder.Configurations.Add(new NewsMap());
            modelBuilder.Configurations.Add(new NoticeMap());
            modelBuilder.Configurations.Add(new OperatorMap());
            modelBuilder.Configurations.Add(new OrderApplyMap());
            modelBuilder.Configurations.Add(new ScheduleTypeMap());
            modelBuilder.Configurations.Add(new TargetCustomerMap());
            modelBuilder.Configurations.Add(new UserLogMap());
        }
    }
}
