/*
 * Distinguishes a regular exam (1) from an auto exam (2).
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum ExamType : int
    {
        Exam = 1,
        AutoExam = 2,
    }
}
