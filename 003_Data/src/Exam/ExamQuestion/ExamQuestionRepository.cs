/*
 * Reads an exam's questions with their optional attachments. It also tells whether a user's exam
 * contains any descriptive question, checking both the exam's fixed questions and the user's auto
 * exam question rows for that exam.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using System.Linq;
using Framework.Enums;
using Data.Exam.ExamQuestion.Dtos;
using Data.Repository;

namespace Data.Exam.ExamQuestion
{
    public class ExamQuestionRepository : GenericRepository<Model.Exam.ExamQuestion, int> , IExamQuestionRepository
    {
        public List<QuestionItem> GetExamQustion(int examId)
        {
            // The inner join drops exam question rows whose question is missing. The left join
            // keeps questions without an attachment and leaves those fields null.
            string sql = @" SELECT EQ.ExamQuestionId,Q.QuestionId,Q.QuestionText,Q.Description,Q.ChoiceType,Af.AttachmentFileId,Af.FileName,AF.ContentName,AF.FileSize
                          FROM [Exam].[ExamQuestion] EQ
                          inner join [Exam].[Question] Q on Q.QuestionId=EQ.QuestionId
                          left join [Attachment].[AttachmentFile] AF on AF.AttachmentFileId=Q.AttachmentFileId
		                   where EQ.ExamId=@ExamId";
            using (SqlConnection cn = GetConnection)
                return cn.Query<QuestionItem>(sql, new { ExamId = examId }).ToList();
        }
        
        public bool  HasDescriptiveQuestion(int examId,int userId)
        {
            // The descriptive choice type is written into the SQL as its integer value rather than
            // passed as a parameter. The first EXISTS checks the exam's fixed questions, and the
            // second checks the user's auto exam question rows whose auto exam belongs to the
            // exam. A match in either yields 1, which is cast to BIT so it maps to bool.
            string sql = $@"(SELECT CAST(
                         CASE WHEN
                      	EXISTS(select EQ.ExamId 
						 from [Exam].[ExamQuestion] EQ 
						 inner join [Exam].[Question] Q on Q.QuestionId=EQ.QuestionId 
						 where EQ.ExamId=@ExamId and Q.ChoiceType={(int)EQuestionChoiceType.Descriptive})
                      	or 
                      	EXISTS(select UAEQ.AutoExamId
						 from [Exam].[UserAutoExamQuestion] UAEQ
                      	 inner join [Exam].[AutoExam] AE on AE.AutoExamId=UAEQ.AutoExamId 
						  inner join [Exam].[Question] Q on Q.QuestionId=UAEQ.QuestionId 
						 where 	AE.ExamId=@ExamId and UAEQ.UserId=@UserId and Q.ChoiceType={(int)EQuestionChoiceType.Descriptive} )	
                       	THEN 1 
                         ELSE 0 
                         END 
                         AS BIT))";
            using (SqlConnection cn = GetConnection)
                return cn.QueryFirstOrDefault<bool>(sql, new { ExamId = examId,UserId=userId });
        }
    }
}
namespace Data.Exam.ExamQuestion.Dtos
{
    /// <summary>
    /// ChoiceType maps the integer column onto the enum.
    /// </summary>
    public class QuestionItem
    {
        public int ExamQuestionId { get; set; }
        public int QuestionId { get; set; }
        public string QuestionText { get; set; }
        public string Description { get; set; }
        public EQuestionChoiceType ChoiceType { get; set; }
        public int? AttachmentFileId { get; set; }
        public string FileName { get; set; }
        public string ContentName { get; set; }
        public long? FileSize { get; set; }

    }
}
