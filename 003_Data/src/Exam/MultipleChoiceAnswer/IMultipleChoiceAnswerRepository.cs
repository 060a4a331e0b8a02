/*
 * Multiple choice answer repository contract adding a list of one user's choice ids in one exam.
 */
using Data.Repository;

namespace Data.Exam.MultipleChoiceAnswer;

public interface IMultipleChoiceAnswerRepository : IGenericRepository<Model.Exam.MultipleChoiceAnswer, int>
{
    List<int> GetMultipleChoiceIds(int examId, int userId);
}
