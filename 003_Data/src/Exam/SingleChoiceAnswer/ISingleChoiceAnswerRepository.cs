/*
 * Single choice answer repository contract listing the choice ids one user picked in an exam.
 */
using Data.Repository;

namespace Data.Exam.SingleChoiceAnswer;

public interface ISingleChoiceAnswerRepository : IGenericRepository<Model.Exam.SingleChoiceAnswer, int>
{
    List<int> GetSingleChoiceIds(int examId, int userId);
}
