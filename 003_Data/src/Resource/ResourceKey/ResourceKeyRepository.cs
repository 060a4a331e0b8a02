/*
 * Data access for ResourceKey rows through the inherited generic CRUD operations.
 */
using Data.Repository;
using Model.Resource;


namespace Data.Resource.ResourceKey;

public class ResourceKeyRepository : GenericRepository<Model.Resource.ResourceKey, int>, IResourceKeyRepository
{
}
