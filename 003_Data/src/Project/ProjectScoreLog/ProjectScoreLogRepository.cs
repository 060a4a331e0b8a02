/*
 * Project score log repository with only the inherited generic operations.
 */
using Data.Repository;
using Model.Project;

namespace Data.Project.ProjectScoreLog;

public class ProjectScoreLogRepository : GenericRepository<Model.Project.ProjectScoreLog, int>,
    IProjectScoreLogRepository
{
}
