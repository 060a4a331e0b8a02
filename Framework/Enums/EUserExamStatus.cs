// Database numbers: Start 1, Finished 2 (Exam.ExamParticipantStatus.UserExamStatus), as 006 UserExamStatus.Started, Finished.
namespace Framework.Enums;

/// <summary>
/// State of a user in an exam.
/// </summary>
public enum EUserExamStatus
{
    Start = 1,
    Finished = 2,
}
