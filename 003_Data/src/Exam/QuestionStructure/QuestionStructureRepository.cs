/*
 * Question-structure storage, relying only on generic int-keyed repository operations.
 */
using Data.Repository;
using Model.Exam;

namespace Data.Exam.QuestionStructure;

public class QuestionStructureRepository : GenericRepository<Model.Exam.QuestionStructure,int>, IQuestionStructureRepository
{
}
