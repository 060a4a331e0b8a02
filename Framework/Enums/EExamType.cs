// Database numbers: Exam 1 as in 006 ExamType; ObjectionableExam 3, Self 4.
namespace Framework.Enums;

/// <summary>
/// Kind of exam (Exam.Exam.ExamType).
/// </summary>
public enum EExamType
{
    Exam = 1,
    ObjectionableExam = 3,
    Self = 4,
}
