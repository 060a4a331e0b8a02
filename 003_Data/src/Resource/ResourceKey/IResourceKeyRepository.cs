/*
 * Repository contract for int-keyed ResourceKey models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Resource.ResourceKey;

public interface IResourceKeyRepository : IGenericRepository<Model.Resource.ResourceKey, int>
{
}
