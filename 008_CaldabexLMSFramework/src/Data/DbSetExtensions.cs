/*
 * Awaits the real DbSet.FindAsync when the set is an Entity Framework DbSet, and otherwise falls
 * back to the synchronous Find, whose result is returned as a completed task.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Threading.Tasks;

namespace Caldabex.LMS.Framework.Data
{
    public static class DbSetExtensions
    {
        public static async Task<TEntity> FindAsync<TEntity>(this IDbSet<TEntity> @this, params object[] keyValues) where TEntity : class
        {
            if (@this is DbSet<TEntity> dbSet)
                return await dbSet.FindAsync(keyValues);
            return @this.Find(keyValues);
        }
    }
}
