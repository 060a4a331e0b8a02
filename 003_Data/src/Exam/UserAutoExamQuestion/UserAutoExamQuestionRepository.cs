/*
 * Reads and creates the per-user question set of an auto exam, together with question text and
 * attachment metadata.
 */
using Dapper;
using Data.Exam.ExamQuestion.Dtos;
using Data.Repository;

namespace Data.Exam.UserAutoExamQuestion;

public class UserAutoExamQuestionRepository : GenericRepository<Model.Exam.UserAutoExamQuestion, int>,IUserAutoExamQuestionRepository
{
    public List<QuestionItem> GetAutoExamQustion(int autoExamId, int userId)
    {
        // The per-user row id is aliased as ExamQuestionId so that results fill the same
        // QuestionItem shape as regular exam questions. The inner join drops rows whose question
        // no longer exists, while the left join keeps questions without an attachment.
        var sql = @" SELECT UAEQ.UserAutoExamQuestionId as ExamQuestionId,Q.QuestionId,Q.QuestionText,Q.Description,Q.ChoiceType,Af.AttachmentFileId,Af.FileName,AF.ContentName,AF.FileSize
                          FROM [Exam].[UserAutoExamQuestion] UAEQ
                          inner join [Exam].[Question] Q on Q.QuestionId=UAEQ.QuestionId
                          left join [Attachment].[AttachmentFile] AF on AF.AttachmentFileId=Q.AttachmentFileId
		                   where UAEQ.AutoExamId=@AutoExamId and UAEQ.UserId=@UserId";
        using var conn = GetConnection;
        return conn.Query<QuestionItem>(sql, new { AutoExamId = autoExamId, UserId = userId }).ToList();
    }
    public void GenerateAutoExamQuestion(int examId, int? userId)
    {
        using var conn = GetConnection;
        // The stored procedure runs through Query and its result set is discarded. A null userId
        // is sent to it as a database null.
        conn.Query("Sp_InsertUserAutoExamQuestion @ExamId,@UserId", new { ExamId = examId, UserId = userId });
    }
}
