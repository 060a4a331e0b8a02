// Database number: Start 1 (Exam.ExamParticipantStatus.UserExamStatus), as 006 UserExamStatus.Started.
namespace Framework.Enums;

/// <summary>
/// State of a user in an exam.
/// </summary>
public enum EUserExamStatus
{
    Start = 1,
}
