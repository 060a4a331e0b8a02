/*
 * Repository contract for int-keyed PracticeAnswerScore models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Practice.PracticeAnswerScore;

public interface IPracticeAnswerScoreRepository : IGenericRepository<Model.Practice.PracticeAnswerScore, int>
{
}
