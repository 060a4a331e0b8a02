/*
 * Question storage, relying only on generic int-keyed repository operations.
 */
using Data.Repository;
using Model.Exam;

namespace Data.Exam.Question;

public class QuestionRepository : GenericRepository<Model.Exam.Question,int>,IQuestionRepository
{
}
