/*
 * Repository contract for int-keyed ProjectScoreLog models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Project.ProjectScoreLog;

public interface IProjectScoreLogRepository : IGenericRepository<Model.Project.ProjectScoreLog, int>
{
}
