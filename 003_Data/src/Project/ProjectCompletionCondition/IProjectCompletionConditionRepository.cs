/*
 * Repository contract for int-keyed ProjectCompletionCondition models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Project.ProjectCompletionCondition;

public interface IProjectCompletionConditionRepository : IGenericRepository<Model.Project.ProjectCompletionCondition, int>
{
}
