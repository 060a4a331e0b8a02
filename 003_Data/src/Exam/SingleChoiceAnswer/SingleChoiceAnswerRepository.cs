/*
 * Adds to the generic int-keyed repository a lookup of which single-choice options one user picked
 * in one exam.
 */
using Data.Exam.SingleChoiceAnswer.Dtos;
using Data.Repository;
using Dapper;
using Model.Common;
using Model.Exam;

namespace Data.Exam.SingleChoiceAnswer;

public class SingleChoiceAnswerRepository : GenericRepository<Model.Exam.SingleChoiceAnswer,int>, ISingleChoiceAnswerRepository
{
    public List<int> GetSingleChoiceIds(int examId,int userId)
    {
        // Answers are filtered by user and by membership in that exam's question set. DISTINCT
        // collapses repeated picks of an option, and an exam with no answers yields an empty list.
        var sql = @"  select DISTINCT SCA.SingleChoiceId
               from [Exam].[SingleChoiceAnswer] SCA
               where  SCA.UserId=@UserId and SCA.ExamQuestionId in (select ExamQuestionId from [Exam].[ExamQuestion] where ExamId=@ExamId) ";
        using var conn = GetConnection;
        return conn.Query<int>(sql, new { ExamId = examId, UserId = userId }).ToList();
    }
}
