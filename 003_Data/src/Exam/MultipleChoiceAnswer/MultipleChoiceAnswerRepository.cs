/*
 * Adds to the generic int-keyed repository a lookup of which multiple-choice options one user
 * picked in one exam.
 */
using Data.Exam.MultipleChoiceAnswer.Dtos;
using Data.Repository;
using Dapper;
using Model.Common;
using Model.Exam;

namespace Data.Exam.MultipleChoiceAnswer;

public class MultipleChoiceAnswerRepository : GenericRepository<Model.Exam.MultipleChoiceAnswer,int>, IMultipleChoiceAnswerRepository
{
    public List<int> GetMultipleChoiceIds(int examId,int userId)
    {
        // The subquery keeps only answers to that exam's questions. DISTINCT returns an option
        // once even if it appears in several answer rows, and no match gives an empty list.
        var sql = @" select DISTINCT MCA.MultipleChoiceId
                            from [Exam].[MultipleChoiceAnswer] MCA
                            where MCA.ExamQuestionId in (select ExamQuestionId from [Exam].[ExamQuestion] where ExamId=@ExamId) and MCA.UserId=@UserId";
        using var conn = GetConnection;
        return conn.Query<int>(sql, new { ExamId = examId, UserId = userId }).ToList();
    }

}
