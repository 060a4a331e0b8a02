/*
 * Abstracts an Entity Framework context: typed sets for BaseEntity types keyed by int, long or any
 * TId, entry modification, raw SQL commands and queries, and commit. The synchronous commit takes
 * a BaseRequest, while the async one takes none.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Threading.Tasks;
using Caldabex.LMS.Framework.Messaging;
using Caldabex.LMS.Framework.Model;

namespace Caldabex.LMS.Framework.Data
{
    public interface ICaldabexDbContext
    {
        IDbSet<TEntity> Set<TEntity, TId>() where TEntity : BaseEntity<TId>;

        IDbSet<TEntity> Set<TEntity>() where TEntity :BaseEntity<int>;
        
        IDbSet<TEntity> SetWtihlong<TEntity>() where TEntity : BaseEntity<long>;

        void ModifyEntry<TEntity, TId>(TEntity entity) where TEntity : BaseEntity<TId>;

        int ExecuteSqlCommand(string sql, params object[] parameters);

        void Commit(BaseRequest request);

        Task CommitAsync();

        List<T> SqlQuery<T>(string sql, params object[] parameters);
    }
}
