/*
 * Descriptive question answer repository contract adding a query for one user's descriptive
 * answers in one exam.
 */
using Data.Exam.DescriptiveQuestionAnswer.Dtos;
using Data.Repository;

namespace Data.Exam.DescriptiveQuestionAnswer;

public interface IDescriptiveQuestionAnswerRepository : IGenericRepository<Model.Exam.DescriptiveQuestionAnswer, int>
{
    List<GetDescriptiveQuestionAnswerDto>
        GetDescriptiveQuestionAnswer(int examId,int userId);
}
