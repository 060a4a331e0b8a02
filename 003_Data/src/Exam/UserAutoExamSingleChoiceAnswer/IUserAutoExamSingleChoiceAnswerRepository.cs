/*
 * Auto exam single choice answer repository contract adding a per-user list of chosen ids and an
 * insert that returns a nullable id.
 */
using Data.Repository;

namespace Data.Exam.UserAutoExamSingleChoiceAnswer;

public interface IUserAutoExamSingleChoiceAnswerRepository : IGenericRepository<Model.Exam.UserAutoExamSingleChoiceAnswer, int>
{
    List<int> GetAutoExamSingleChoiceIds(int autoExamId, int userId);
    int? AddNew(int userAutoExamQuestionId, int  singleChoiceId);
}
