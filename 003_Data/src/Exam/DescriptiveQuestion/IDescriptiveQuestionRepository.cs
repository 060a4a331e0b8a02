/*
 * Descriptive question repository contract adding a lookup by question id that returns a
 * FindByQuestionIdDto.
 */
using Data.Exam.DescriptiveQuestion.Dtos;
using Data.Repository;

namespace Data.Exam.DescriptiveQuestion;

public interface IDescriptiveQuestionRepository : IGenericRepository<Model.Exam.DescriptiveQuestion, int>
{
  FindByQuestionIdDto  FindByQuestionId(int questionId);
}
