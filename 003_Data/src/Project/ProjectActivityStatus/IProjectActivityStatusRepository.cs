/*
 * Repository contract for int-keyed ProjectActivityStatus models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Project.ProjectActivityStatus;

public interface IProjectActivityStatusRepository : IGenericRepository<Model.Project.ProjectActivityStatus, int>
{
}
