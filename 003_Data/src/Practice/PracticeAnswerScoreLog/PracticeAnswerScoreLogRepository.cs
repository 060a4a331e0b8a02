/*
 * Practice answer score log repository with only inherited generic operations.
 */
using Data.Repository;

namespace Data.Practice.PracticeAnswerScoreLog;

public class PracticeAnswerScoreLogRepository : GenericRepository<Model.Practice.PracticeAnswerScoreLog, int>,
    IPracticeAnswerScoreLogRepository
{
}
