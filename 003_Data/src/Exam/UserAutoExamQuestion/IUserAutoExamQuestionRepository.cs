/*
 * Auto exam question repository contract adding a per-user question list and a question generator
 * whose user id may be null.
 */
using Data.Exam.ExamQuestion.Dtos;
using Data.Repository;

namespace Data.Exam.UserAutoExamQuestion;

public interface IUserAutoExamQuestionRepository : IGenericRepository<Model.Exam.UserAutoExamQuestion, int>
{
    List<QuestionItem> GetAutoExamQustion(int autoExamId, int userId);
    void GenerateAutoExamQuestion(int examId , int? userId);
}
