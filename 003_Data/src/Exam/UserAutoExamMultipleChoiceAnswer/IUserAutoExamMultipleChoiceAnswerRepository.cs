/*
 * Auto exam multiple choice answer repository contract adding a per-user list of chosen ids and an
 * insert that returns a nullable id.
 */
using Data.Repository;

namespace Data.Exam.UserAutoExamMultipleChoiceAnswer;

public interface IUserAutoExamMultipleChoiceAnswerRepository : IGenericRepository<Model.Exam.UserAutoExamMultipleChoiceAnswer, int>
{
    List<int> GetAutoExamMultipleChoiceIds(int autoExamId, int userId);
    int? AddNew(int userAutoExamQuestionId, int  multipleChoiceId);
}
