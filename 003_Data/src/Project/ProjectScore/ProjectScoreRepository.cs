/*
 * Project score repository with only the inherited generic operations.
 */
using Data.Repository;
using Model.Project;

namespace Data.Project.ProjectScore;

public class ProjectScoreRepository : GenericRepository<Model.Project.ProjectScore, int>, IProjectScoreRepository
{
}
