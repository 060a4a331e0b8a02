/*
 * Repository contract for int-keyed PracticeCompletionCondition models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Practice.PracticeCompletionCondition;

public interface IPracticeCompletionConditionRepository : IGenericRepository<Model.Practice.PracticeCompletionCondition, int>
{
}
