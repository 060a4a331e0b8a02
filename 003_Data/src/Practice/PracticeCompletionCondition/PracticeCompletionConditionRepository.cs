/*
 * Practice completion condition repository, adding nothing beyond the GenericRepository operations
 * keyed by int.
 */
using Data.Repository;
using Model.Practice;

namespace Data.Practice.PracticeCompletionCondition;

public class PracticeCompletionConditionRepository : GenericRepository<Model.Practice.PracticeCompletionCondition, int>,
    IPracticeCompletionConditionRepository
{
}
