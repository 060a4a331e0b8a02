/*
 * Data access for QuestionAnswer rows, using only the inherited generic CRUD operations.
 */
using Data.Repository;
using Model.QA;


namespace Data.QA.QuestionAnswer;

public class QuestionAnswerRepository : GenericRepository<Model.QA.QuestionAnswer,int>, IQuestionAnswerRepository
{
}
