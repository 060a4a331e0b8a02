/*
 * Project completion condition repository with only the inherited generic operations.
 */
using Data.Repository;
using Model.Project;

namespace Data.Project.ProjectCompletionCondition;

public class ProjectompletionConditionRepository : GenericRepository<Model.Project.ProjectCompletionCondition, int>,
    IProjectCompletionConditionRepository
{
}
