/*
 * Project activity status repository with only the inherited generic operations.
 */
using Data.Repository;
using Model.Project;

namespace Data.Project.ProjectActivityStatus;

public class ProjectActivityStatusRepository : GenericRepository<Model.Project.ProjectActivityStatus, int>,
    IProjectActivityStatusRepository
{
}
