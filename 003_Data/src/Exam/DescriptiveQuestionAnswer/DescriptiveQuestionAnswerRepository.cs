/*
 * Loads one user's answers to the descriptive questions of an exam, each with its optional
 * attachment, as flat DTOs.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using System.Linq;
using Data.Exam.DescriptiveQuestionAnswer.Dtos;
using Data.Repository;

namespace Data.Exam.DescriptiveQuestionAnswer
{
    public class DescriptiveQuestionAnswerRepository : GenericRepository<Model.Exam.DescriptiveQuestionAnswer, int> ,IDescriptiveQuestionAnswerRepository
    {
        public List<GetDescriptiveQuestionAnswerDto> GetDescriptiveQuestionAnswer(int examId,int userId)
        {
            // The subquery limits answers to question rows that belong to the exam. The left join
            // keeps answers that have no file and leaves their attachment fields null. When no
            // rows match, the result is an empty list.
            string sql = $@"  select  DQA.ExamQuestionId,DQA.Answer,Af.AttachmentFileId,Af.FileName,AF.ContentName,AF.FileSize
                  from [Exam].[DescriptiveQuestionAnswer] DQA
                  left join [Attachment].[AttachmentFile] AF on AF.AttachmentFileId=DQA.AttachmentFileId
                  where DQA.ExamQuestionId in (select ExamQuestionId from [Exam].[ExamQuestion] where ExamId=@ExamId) and DQA.UserId=@UserId";
            using (SqlConnection cn = GetConnection)
                return cn.Query<GetDescriptiveQuestionAnswerDto>(sql, new { ExamId = examId,UserId=userId }).ToList();
        }
    }
}
namespace Data.Exam.DescriptiveQuestionAnswer.Dtos
{
    /// <summary>
    /// The attachment fields are nullable because they stay empty when an answer has no file.
    /// </summary>
    public class GetDescriptiveQuestionAnswerDto
    {
        public int ExamQuestionId { get; set; }
        public string Answer { get; set; }
        public int? AttachmentFileId { get; set; }
        public string FileName { get; set; }
        public string ContentName { get; set; }
        public long? FileSize { get; set; }

    }
}
