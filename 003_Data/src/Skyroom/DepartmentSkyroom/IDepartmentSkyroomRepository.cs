/*
 * Repository contract for int-keyed DepartmentSkyroom models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Skyroom.DepartmentSkyroom;

public interface IDepartmentSkyroomRepository : IGenericRepository<Model.Skyroom.DepartmentSkyroom, int>
{
}
