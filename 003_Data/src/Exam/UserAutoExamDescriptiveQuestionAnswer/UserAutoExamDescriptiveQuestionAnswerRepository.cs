/*
 * Reads one user's descriptive answers for one auto exam, together with any attached file's
 * metadata.
 */
using Data.Exam.DescriptiveQuestionAnswer.Dtos;
using Data.Repository;
using Dapper;
using Model.Exam;

namespace Data.Exam.UserAutoExamDescriptiveQuestionAnswer;

public class UserAutoExamDescriptiveQuestionAnswerRepository : GenericRepository<Model.Exam.UserAutoExamDescriptiveQuestionAnswer, int>, IUserAutoExamDescriptiveQuestionAnswerRepository
{
    public List<GetDescriptiveQuestionAnswerDto> GetAutoExamDescriptiveQuestionAnswer(int autoExamId, int userId)
    {
        // UserAutoExamQuestionId is aliased as ExamQuestionId so that rows fill the same answer
        // DTO used for regular exams. The left join keeps answers without an attachment, leaving
        // the file columns null. There is no DISTINCT, so every stored answer row comes back.
        var sql = @" select  UAEDQA.UserAutoExamQuestionId as ExamQuestionId  ,UAEDQA.Answer,Af.AttachmentFileId,Af.FileName,AF.ContentName,AF.FileSize
                                            from [Exam].[UserAutoExamDescriptiveQuestionAnswer] UAEDQA
                                            left join [Attachment].[AttachmentFile] AF on AF.AttachmentFileId=UAEDQA.AttachmentFileId
                                            where UAEDQA.UserAutoExamQuestionId in (select UserAutoExamQuestionId from [Exam].[UserAutoExamQuestion] where AutoExamId=@AutoExamId and UserId=@UserId)";
        using var conn = GetConnection;
        // The connection is disposed when the method returns, after ToList has materialized all
        // rows.
        return conn.Query<GetDescriptiveQuestionAnswerDto>(sql, new { AutoExamId = autoExamId, UserId = userId }).ToList();
    }

}
