/*
 * Exam question repository contract adding an exam's question list and a per-user check for
 * descriptive questions.
 */
using Data.Exam.ExamQuestion.Dtos;
using Data.Repository;

namespace Data.Exam.ExamQuestion;

public interface IExamQuestionRepository : IGenericRepository<Model.Exam.ExamQuestion, int>
{
    List<QuestionItem> GetExamQustion(int examId);
    bool HasDescriptiveQuestion(int examId, int userId);
}
