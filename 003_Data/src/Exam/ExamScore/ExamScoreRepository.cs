/*
 * Adds a call to the score-calculation stored procedure for one user's exam.
 */
using Dapper;
using Data.Repository;

namespace Data.Exam.ExamScore;

public class ExamScoreRepository : GenericRepository<Model.Exam.ExamScore, int>, IExamScoreRepository
{
    public void CalculateExamScore(int examId, int userId, int scoreModifierUserId)
    {
        using var conn = GetConnection;
        // Arguments bind by position in the order ExamId, ScoreModifierUserId, UserId, which
        // differs from the method's parameter order.
        conn.Query("Sp_CalculateExamScore @ExamId,@ScoreModifierUserId,@UserId",
            new { ExamId = examId, ScoreModifierUserId = scoreModifierUserId, UserId = userId });
    }
}
