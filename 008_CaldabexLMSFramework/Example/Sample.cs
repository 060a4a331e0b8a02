using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Threading.Tasks;
using Caldabex.LMS.Framework.Data;
using Caldabex.LMS.Framework.Messaging;
using Caldabex.LMS.Framework.Model;

namespace Caldabex.LMS.Framework.Example
{
    /// <summary>
    /// An entity of the example's own, mapped by 008's CaldabexEntityTypeConfiguration (key column SampleId).
    /// </summary>
    public class Sample : BaseEntity<int>
    {
        public string Title { get; set; }
    }

    public class SampleConfiguration : CaldabexEntityTypeConfiguration<Sample, int>
    {
        public SampleConfiguration()
        {
            ToTable("Sample", "dbo");
        }
    }

    /// <summary>
    /// The application side of ICaldabexDbContext, as a host of 008 would write it.
    /// </summary>
    public class ExampleContext : DbContext, ICaldabexDbContext
    {
        public ExampleContext() : base("name=CaldabexConnection")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new SampleConfiguration());
        }

        public IDbSet<TEntity> Set<TEntity, TId>() where TEntity : BaseEntity<TId> => base.Set<TEntity>();

        IDbSet<TEntity> ICaldabexDbContext.Set<TEntity>() => base.Set<TEntity>();

        public IDbSet<TEntity> SetWtihlong<TEntity>() where TEntity : BaseEntity<long> => base.Set<TEntity>();

        public void ModifyEntry<TEntity, TId>(TEntity entity) where TEntity : BaseEntity<TId> => Entry(entity).State = EntityState.Modified;

        public int ExecuteSqlCommand(string sql, params object[] parameters) => Database.ExecuteSqlCommand(sql, parameters);

        public void Commit(BaseRequest request) => SaveChanges();

        public Task CommitAsync() => SaveChangesAsync();

        public List<T> SqlQuery<T>(string sql, params object[] parameters) => Database.SqlQuery<T>(sql, parameters).ToList();
    }

    /// <summary>
    /// SQL Server provider, no database initializer (the example makes its table), and a fixed
    /// provider manifest so that EF asks the server nothing beyond the example's own queries.
    /// </summary>
    public class ExampleDbConfiguration : DbConfiguration
    {
        public ExampleDbConfiguration()
        {
            SetProviderServices(SqlProviderServices.ProviderInvariantName, SqlProviderServices.Instance);
            SetDatabaseInitializer<ExampleContext>(null);
            SetManifestTokenResolver(new ManifestToken());
        }

        private class ManifestToken : IManifestTokenResolver
        {
            public string ResolveManifestToken(DbConnection connection) => "2012";
        }
    }
}
