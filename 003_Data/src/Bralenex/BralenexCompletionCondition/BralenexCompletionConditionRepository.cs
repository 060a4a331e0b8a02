/*
 * Data access for completion conditions, inheriting all behavior from GenericRepository with int
 * keys.
 */
using Data.Repository;
using Model.Bralenex;

namespace Data.Bralenex.BralenexCompletionCondition;

public class BralenexCompletionConditionRepository : GenericRepository<Model.Bralenex.BralenexCompletionCondition, int>,
    IBralenexCompletionConditionRepository
{

}
