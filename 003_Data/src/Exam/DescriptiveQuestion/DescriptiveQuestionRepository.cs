/*
 * Fetches a question's descriptive settings and its optional attachment in one query, returning
 * them as a flat FindByQuestionIdDto.
 */
using System.Data.SqlClient;
using Dapper;
using System.Linq;
using Data.Exam.DescriptiveQuestion.Dtos;
using Data.Repository;

namespace Data.Exam.DescriptiveQuestion
{
    public class DescriptiveQuestionRepository : GenericRepository<Model.Exam.DescriptiveQuestion, int>, IDescriptiveQuestionRepository
    {
        public FindByQuestionIdDto FindByQuestionId(int questionId)
        {
            // The left join keeps the question when it has no attachment. The attachment columns
            // then come back null, which is why the DTO types them as nullable.
            string sql = @"select DQ.DescriptiveQuestionId,DQ.Answer,DQ.IsAllowedForAttachment,Af.AttachmentFileId,Af.FileName,AF.ContentName,AF.FileSize
                                            from [Exam].[DescriptiveQuestion] DQ
                                            left join [Attachment].[AttachmentFile] AF on AF.AttachmentFileId=DQ.AttachmentFileId
                                            where DQ.QuestionId=@QuestionId";
            // Returns null when no descriptive row exists; if several rows match, only the first
            // is returned.
            using (SqlConnection cn = GetConnection)
                return cn.QueryFirstOrDefault<FindByQuestionIdDto>(sql, new {QuestionId=questionId});
        }
    }
}
namespace Data.Exam.DescriptiveQuestion.Dtos
{
    public class FindByQuestionIdDto
    {
        public int DescriptiveQuestionId { get; set; }
        public string Answer { get; set; }
        public bool IsAllowedForAttachment { get; set; }
        public int? AttachmentFileId { get; set; }
        public string FileName { get; set; }
        public string ContentName { get; set; }
        public long? FileSize { get; set; }
    }
}
