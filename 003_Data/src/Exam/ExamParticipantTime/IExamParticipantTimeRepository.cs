/*
 * Int-keyed generic repository contract for ExamParticipantTime, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.ExamParticipantTime;

public interface IExamParticipantTimeRepository : IGenericRepository<Model.Exam.ExamParticipantTime, int>
{
}
