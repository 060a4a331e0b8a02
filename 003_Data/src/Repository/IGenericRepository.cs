/*
 * Contract shared by the repositories here: existence checks, counts, single and list reads,
 * inserts, updates and deletes of TEntity keyed by TId, most offered both by id or entity and by
 * condition.
 */
using System.Collections.Generic;

namespace Data.Repository
{
    public interface IGenericRepository<TEntity, TId> where TEntity : class
    {
        bool Exist(TId id);
        /// <summary>
        /// The condition overloads take a text filter with its values in a separate parameters
        /// object; both default to null.
        /// </summary>
        bool Exist(string conditions = null, object parameters = null);
        int RecordCount(string conditions = null, object parameters = null);
        TEntity Get(TId id);
        TEntity Get(string conditions = null, object parameters = null);
        IEnumerable<TEntity> GetList(string conditions = null, object parameters = null);
        int? Add(TEntity entity);
        void Add(IEnumerable<TEntity> entities);
        int Update(TEntity entity);
        int Delete(TEntity entity);
        int Delete(TId id);
        void DeleteList(IEnumerable<TEntity> entities);
        void DeleteList(string conditions = null, object parameters = null);
    }
}
