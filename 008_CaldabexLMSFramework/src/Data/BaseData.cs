/*
 * Generic repository over an Entity Framework context for any entity deriving from BaseEntity with
 * an Id of type TId. The single-entity and collection methods stamp timestamps and then stage
 * adds, updates and removals on a set fetched lazily from the context, so nothing reaches the
 * database until the context's owner saves it. The Bulk methods bypass the context entirely: each
 * opens its own SQL connection inside a transaction scope and runs a SqlBulkTools operation
 * against a table named after the entity type in the given schema, so they neither stamp
 * timestamps nor change tracked state.
 */
using SqlBulkTools;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Transactions;
using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Framework.Model;
using Caldabex.LMS.Framework.Paging;
using Caldabex.LMS.Framework.Utility;

namespace Caldabex.LMS.Framework.Data
{
    public class BaseData<TEntity, TId> : IBaseData<TEntity, TId>
    where TEntity : BaseEntity<TId>
    {
        /// <summary>
        /// Protected so derived repositories share the same context instance that the staged
        /// changes are recorded on.
        /// </summary>
        protected readonly ICaldabexDbContext _caldabexDbContext;
        private System.Data.Entity.IDbSet<TEntity> _entities;

        public BaseData(ICaldabexDbContext caldabexDbContext)
        {
            _caldabexDbContext = caldabexDbContext;
        }

        /// <summary>
        /// Fetched from the context on first use and cached for the life of this instance; being
        /// virtual, a subclass can supply a different set.
        /// </summary>
        protected virtual System.Data.Entity.IDbSet<TEntity> Entities => _entities ?? (_entities = _caldabexDbContext.Set<TEntity, TId>());

        public TEntity GetById(TId id)
        {
            // Find looks among entities the context already tracks before querying the database,
            // and returns null when no row has that key.
            return Entities.Find(id);
        }

        public IList<TEntity> GetByIds(IEnumerable<TId> ids)
        {
            // Contains is translated into a SQL IN list, so an empty ids sequence returns an empty
            // list rather than failing.
            return Entities.Where(d => ids.Contains(d.Id)).ToList();
        }

        #region CRUD

        public IList<TEntity> GetAll()
        {
            return Entities.ToList();
        }

        public BasePagedResponse<TEntity> GetAllPagedEntities(BasePagedRequest request)
        {
            var query = Entities.AsQueryable();

            return new BasePagedResponse<TEntity>(query, request.PageIndex, request.PageSize);
        }

        public void Create(TEntity entity)
        {
            // Timestamps are set before Add so the entity enters the Added state already carrying
            // them.
            AddBaseEntity(entity);
            Entities.Add(entity);
        }

        public bool Exist(TId id)
        {
            return Entities.Find(id) != null;
        }

        public void Create(IEnumerable<TEntity> entities)
        {
            foreach (var entity in entities)
            {
                AddBaseEntity(entity);
                Entities.Add(entity);
            }
        }
        public void CreateBulk(IEnumerable<TEntity> entities, string schema)
        {
            var bulk = new BulkOperations();
            using (TransactionScope trans = new TransactionScope())
            {
                using (SqlConnection conn = new SqlConnection(AppSettingHelper.GetConnectionString("CaldabexConnection")))
                {
                    // InputOutput has SqlBulkTools copy each generated identity back into the
                    // entity's Id; the table is the class name, so Lesson entities go to
                    // [schema].[Lesson].
                    bulk.Setup<TEntity>()
                        .ForCollection(entities)
                        .WithTable(typeof(TEntity).Name)
                        .WithSchema(schema)
                        .AddAllColumns()
                       .BulkInsert()
                        .SetIdentityColumn(x => x.Id, ColumnDirection.InputOutput)
                    .Commit(conn);

                }
                // Completing before the scope is disposed commits the insert; if Commit throws,
                // this is skipped and disposal rolls everything back.
                trans.Complete();
            }
        }
        /// <summary>
        /// The scope is created with async flow, so it is carried across the awaited commit.
        /// </summary>
        public async Task CreateBulkAsync(IEnumerable<TEntity> entities, string schema)
        {
            var bulk = new BulkOperations();
            using (TransactionScope trans = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled))
            {
                using (SqlConnection conn = new SqlConnection(AppSettingHelper.GetConnectionString("CaldabexConnection")))
                {
                    await bulk.Setup<TEntity>()
                        .ForCollection(entities)
                        .WithTable(typeof(TEntity).Name)
                        .WithSchema(schema)
                        .AddAllColumns()
                       .BulkInsert()
                        .SetIdentityColumn(x => x.Id, ColumnDirection.InputOutput)
                    .CommitAsync(conn);

                }
                trans.Complete();
            }
        }

        /// <summary>
        /// The connectionString argument is looked up through AppSettingHelper in the same way as
        /// the default "CaldabexConnection" name.
        /// </summary>
        public async Task CreateBulkAsync(IEnumerable<TEntity> entities, string schema, string connectionString)
        {
            var bulk = new BulkOperations();
            using (TransactionScope trans = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled))
            {
                using (SqlConnection conn = new SqlConnection(AppSettingHelper.GetConnectionString(connectionString)))
                {
                    await bulk.Setup<TEntity>()
                        .ForCollection(entities)
                        .WithTable(typeof(TEntity).Name)
                        .WithSchema(schema)
                        .AddAllColumns()
                       .BulkInsert()
                        .SetIdentityColumn(x => x.Id, ColumnDirection.InputOutput)
                    .CommitAsync(conn);

                }
                trans.Complete();
            }
        }

        public void Update(TEntity entity)
        {
            UpdateBaseEntity(entity);
            // AddOrUpdate matches on the key: a row that exists is updated, otherwise the entity
            // is inserted.
            Entities.AddOrUpdate(entity);
        }

        public void UpdateWithChilds(TEntity entity)
        {
            UpdateBaseEntity(entity);
            // Attaching alone leaves the entity Unchanged in the context; the following
            // ModifyEntry call is what makes the next save write it.
            Entities.Attach(entity);
            _caldabexDbContext.ModifyEntry<TEntity, TId>(entity);
        }

        /// <summary>
        /// These entities are attached and marked modified, so saving changes writes them whole.
        /// </summary>
        public void Update(IEnumerable<TEntity> entities)
        {
            foreach (var entity in entities)
            {
                UpdateBaseEntity(entity);
                Entities.Attach(entity);
                _caldabexDbContext.ModifyEntry<TEntity, TId>(entity);
            }
        }

        public void UpdateBulk(IEnumerable<TEntity> entities, string schema)
        {
            var bulk = new BulkOperations();
            using (TransactionScope trans = new TransactionScope())
            {
                using (SqlConnection conn = new SqlConnection(AppSettingHelper.GetConnectionString("CaldabexConnection")))
                {
                    // Rows are matched on Id, and every mapped column of each matching row is
                    // overwritten with the entity's values.
                    bulk.Setup<TEntity>()
                        .ForCollection(entities)
                        .WithTable(typeof(TEntity).Name)
                        .WithSchema(schema)
                        .AddAllColumns()
                        .BulkUpdate()
                        .MatchTargetOn(x => x.Id)
                        .SetIdentityColumn(x => x.Id)
                    .Commit(conn);
                }
                trans.Complete();
            }
        }

        public void CreateBulk(IEnumerable<TEntity> entities, string schema, string connectionString)
        {
            var bulk = new BulkOperations();
            using (TransactionScope trans = new TransactionScope())
            {
                using (SqlConnection conn = new SqlConnection(AppSettingHelper.GetConnectionString(connectionString)))
                {
                    // Without InputOutput, generated identity values are not copied back, so the
                    // entities' Id values stay as they were passed in.
                    bulk.Setup<TEntity>()
                        .ForCollection(entities)
                        .WithTable(typeof(TEntity).Name)
                        .WithSchema(schema)
                        .AddAllColumns()
                       .BulkInsert()
                        .SetIdentityColumn(x => x.Id)
                    .Commit(conn);

                }
                trans.Complete();
            }
        }

        public async Task UpdateBulkAsync(IEnumerable<TEntity> entities, string schema)
        {
            var bulk = new BulkOperations();
            using (TransactionScope trans = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled))
            {
                using (SqlConnection conn = new SqlConnection(AppSettingHelper.GetConnectionString("CaldabexConnection")))
                {
                    await bulk.Setup<TEntity>()
                        .ForCollection(entities)
                        .WithTable(typeof(TEntity).Name)
                        .WithSchema(schema)
                        .AddAllColumns()
                        .BulkUpdate()
                        .MatchTargetOn(x => x.Id)
                        .SetIdentityColumn(x => x.Id)
                    .CommitAsync(conn);
                }
                trans.Complete();
            }
        }

        public void Delete(TId id)
        {
            var entity = Entities.Find(id);
            // An id with no matching row is ignored rather than raising an error.
            if (entity != null)
                Entities.Remove(entity);
        }

        public void Delete(TEntity entity)
        {
            Entities.Remove(entity);
        }

        public void Delete(IEnumerable<TEntity> entities)
        {
            foreach (var entity in entities)
            {
                Entities.Remove(entity);
            }
        }

        public void DeleteBulk(IEnumerable<TEntity> entities, string schema)
        {
            var bulk = new BulkOperations();
            using (TransactionScope trans = new TransactionScope())
            {
                using (SqlConnection conn = new SqlConnection(AppSettingHelper.GetConnectionString("CaldabexConnection")))
                {
                    // Only the Id column is sent; each table row whose Id matches an entity in the
                    // collection is deleted.
                    bulk.Setup<TEntity>()
                        .ForCollection(entities)
                        .WithTable(typeof(TEntity).Name)
                        .WithSchema(schema)
                        .AddColumn(x => x.Id)
                        .BulkDelete()
                        .MatchTargetOn(x => x.Id)
                    .Commit(conn);
                }
                trans.Complete();
            }
        }

        public async Task DeleteBulkAsync(IEnumerable<TEntity> entities, string schema)
        {
            var bulk = new BulkOperations();
            using (TransactionScope trans = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled))
            {
                using (SqlConnection conn = new SqlConnection(AppSettingHelper.GetConnectionString("CaldabexConnection")))
                {
                    await bulk.Setup<TEntity>()
                        .ForCollection(entities)
                        .WithTable(typeof(TEntity).Name)
                        .WithSchema(schema)
                        .AddColumn(x => x.Id)
                        .BulkDelete()
                        .MatchTargetOn(x => x.Id)
                    .CommitAsync(conn);
                }
                trans.Complete();
            }
        }

        #endregion

        #region Utilities

        private static void AddBaseEntity(TEntity entity)
        {
            // Two separate DateTime.Now calls in local time, so the two values can differ by a few
            // ticks.
            entity.CreateDateTime = DateTime.Now;
            entity.UpdateDateTime = DateTime.Now;
        }

        private static void UpdateBaseEntity(TEntity entity)
        {
            entity.CreateDateTime = entity.CreateDateTime;
            // Only UpdateDateTime is refreshed; CreateDateTime keeps whatever value the entity
            // passed in already carries.
            entity.UpdateDateTime = DateTime.Now;
        }

        #endregion
    }
}
