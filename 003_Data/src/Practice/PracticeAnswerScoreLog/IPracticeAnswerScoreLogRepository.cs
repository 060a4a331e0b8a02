/*
 * Repository contract for int-keyed PracticeAnswerScoreLog models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Practice.PracticeAnswerScoreLog;

public interface IPracticeAnswerScoreLogRepository : IGenericRepository<Model.Practice.PracticeAnswerScoreLog, int>
{
}
