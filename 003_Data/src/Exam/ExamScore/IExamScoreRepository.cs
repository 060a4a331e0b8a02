/*
 * Exam score repository contract adding a per-user exam score calculation.
 */
using Data.Repository;

namespace Data.Exam.ExamScore;

public interface IExamScoreRepository : IGenericRepository<Model.Exam.ExamScore, int>
{
    void CalculateExamScore(int examId,int userId,int scoreModifierUserId);
}
