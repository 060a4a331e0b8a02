/*
 * Int-keyed generic repository contract for BralenexCompletionCondition, with no members of its
 * own.
 */
using Data.Repository;

namespace Data.Bralenex.BralenexCompletionCondition;

public interface IBralenexCompletionConditionRepository : IGenericRepository<Model.Bralenex.BralenexCompletionCondition, int>
{
}
