/*
 * Repository contract for int-keyed ProjectScore models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Project.ProjectScore;

public interface IProjectScoreRepository : IGenericRepository<Model.Project.ProjectScore, int>
{
}
