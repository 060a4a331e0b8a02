/*
 * Repository contract for int-keyed Patch models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Patch.Patch;

public interface IPatchRepository : IGenericRepository<Model.Patch.Patch, int>
{
}
