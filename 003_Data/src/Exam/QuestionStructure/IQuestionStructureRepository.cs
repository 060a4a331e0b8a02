/*
 * Int-keyed generic repository contract for QuestionStructure, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.QuestionStructure;

public interface IQuestionStructureRepository : IGenericRepository<Model.Exam.QuestionStructure, int>
{
}
