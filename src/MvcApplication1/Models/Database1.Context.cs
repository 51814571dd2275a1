/*
 * Entity Framework context that opens the connection named "Database1Entities" and exposes the
 * student, teacher and admin sets that the model classes query and save.
 */
namespace MvcApplication1.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class Database1Entities : DbContext
    {
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops the model from being built from these classes, so the mapping
            // must come from the connection's model metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<student> students { get; set; }
        public DbSet<teacher1> teachers1 { get; set; }
        public DbSet<admin> admins { get; set; }
    }
}
