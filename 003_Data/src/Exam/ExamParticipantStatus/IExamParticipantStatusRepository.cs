/*
 * Exam participant status repository contract adding a helper that records a user's
 * EUserExamStatus for an exam.
 */
using Data.Repository;
using Framework.Enums;

namespace Data.Exam.ExamParticipantStatus;

public interface IExamParticipantStatusRepository : IGenericRepository<Model.Exam.ExamParticipantStatus, int>
{
    void AddNew(int examId, int userId, EUserExamStatus userExamStatus);
}
