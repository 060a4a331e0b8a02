/*
 * Declares the generic repository contract for an entity keyed by TId. It covers single and batch
 * reads, existence checks, a paged listing, and create, update and delete, each for one entity,
 * for a collection, and in bulk with a schema name. The schema-only bulk operations also have
 * async forms, and one CreateBulk overload takes an explicit connection string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldabex.LMS.Framework.Paging;

namespace Caldabex.LMS.Framework.Data
{
    public interface IBaseData<TEntity, in TId>
    {
        TEntity GetById(TId id);
        IList<TEntity> GetByIds(IEnumerable<TId> ids);
        IList<TEntity> GetAll();
        BasePagedResponse<TEntity> GetAllPagedEntities(BasePagedRequest request);
        void Create(TEntity entity);
        bool Exist(TId id);
        void Create(IEnumerable<TEntity> entities);
        void CreateBulk(IEnumerable<TEntity> entities,string schema);
        void CreateBulk(IEnumerable<TEntity> entities, string schema,string connectionString);
        Task CreateBulkAsync(IEnumerable<TEntity> entities, string schema);

        void Update(TEntity entity);

        void UpdateWithChilds(TEntity entity);

        void Update(IEnumerable<TEntity> entities);

        void UpdateBulk(IEnumerable<TEntity> entities, string schema);

        Task UpdateBulkAsync(IEnumerable<TEntity> entities, string schema);

        void Delete(TId id);

        void Delete(TEntity entity);

        void Delete(IEnumerable<TEntity> entities);

        void DeleteBulk(IEnumerable<TEntity> entities, string schema);

        Task DeleteBulkAsync(IEnumerable<TEntity> entities, string schema);
    }
}
