/*
 * Auto exam descriptive answer repository contract adding a user's answers for an auto exam,
 * reusing the GetDescriptiveQuestionAnswerDto shape of regular exams.
 */
using Data.Exam.DescriptiveQuestionAnswer.Dtos;
using Data.Repository;

namespace Data.Exam.UserAutoExamDescriptiveQuestionAnswer;

public interface IUserAutoExamDescriptiveQuestionAnswerRepository : IGenericRepository<Model.Exam.UserAutoExamDescriptiveQuestionAnswer, int>
{
    List<GetDescriptiveQuestionAnswerDto> GetAutoExamDescriptiveQuestionAnswer(int autoExamId, int userId);
}
