/*
 * Reads and records a user's multiple-choice picks on auto exam questions.
 */
using Data.Repository;
using Dapper;
using Model.Exam;

namespace Data.Exam.UserAutoExamMultipleChoiceAnswer;

public class UserAutoExamMultipleChoiceAnswerRepository : GenericRepository<Model.Exam.UserAutoExamMultipleChoiceAnswer, int>, IUserAutoExamMultipleChoiceAnswerRepository
{
    public List<int> GetAutoExamMultipleChoiceIds(int autoExamId, int userId)
    {
        // Answers are matched through the auto exam question rows belonging to that exam and user.
        // DISTINCT returns each picked option once, and an empty list means nothing was picked.
        var sql = @"select DISTINCT UAEMCA.MultipleChoiceId
               from [Exam].[UserAutoExamMultipleChoiceAnswer] UAEMCA
               where UAEMCA.UserAutoExamQuestionId in (select UserAutoExamQuestionId from [Exam].[UserAutoExamQuestion] where AutoExamId=@AutoExamId and UserId=@UserId)";

        using var conn = GetConnection;
        return conn.Query<int>(sql, new { AutoExamId = autoExamId, UserId = userId }).ToList();
    }

    /// <summary>
    /// Builds one answer row for a question and an option, then stores it through the inherited
    /// Add. It returns whatever Add returns and performs no duplicate check.
    /// </summary>
    public int? AddNew(int userAutoExamQuestionId, int multipleChoiceId)
    {
        Model.Exam.UserAutoExamMultipleChoiceAnswer model = new Model.Exam.UserAutoExamMultipleChoiceAnswer()
        {
            UserAutoExamQuestionId = userAutoExamQuestionId,
            MultipleChoiceId = multipleChoiceId,
        };
        // Stamped with server local time, not UTC.
        model.CreateDateTime=DateTime.Now;
        return Add(model);
    }

}
