/*
 * Reads and records a user's single-choice picks on auto exam questions.
 */
using Data.Repository;
using Dapper;
using Model.Exam;

namespace Data.Exam.UserAutoExamSingleChoiceAnswer;

public class UserAutoExamSingleChoiceAnswerRepository : GenericRepository<Model.Exam.UserAutoExamSingleChoiceAnswer, int>, IUserAutoExamSingleChoiceAnswerRepository
{
    public List<int> GetAutoExamSingleChoiceIds(int autoExamId, int userId)
    {
        // Only answers whose auto exam question belongs to this exam and user are counted.
        // DISTINCT removes repeated picks of the same option, and no answers gives an empty list.
        var sql = @"select DISTINCT UAESCA.SingleChoiceId
               from [Exam].[UserAutoExamSingleChoiceAnswer] UAESCA
               where UAESCA.UserAutoExamQuestionId in (select UserAutoExamQuestionId from [Exam].[UserAutoExamQuestion] where AutoExamId=@AutoExamId and UserId=@UserId)";
        using var conn = GetConnection;
        return conn.Query<int>(sql, new { AutoExamId = autoExamId, UserId = userId }).ToList();
    }

    /// <summary>
    /// Creates one answer linking an auto exam question to a chosen option and returns the result
    /// of the inherited Add. Calling it again adds another row.
    /// </summary>
    public int? AddNew(int userAutoExamQuestionId, int singleChoiceId)
    {
        Model.Exam.UserAutoExamSingleChoiceAnswer model = new Model.Exam.UserAutoExamSingleChoiceAnswer()
        {
            UserAutoExamQuestionId = userAutoExamQuestionId,
            SingleChoiceId = singleChoiceId,
        };
        // Uses server local time for the creation stamp.
        model.CreateDateTime=DateTime.Now;
        return Add(model);
    }
}
