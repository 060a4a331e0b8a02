using Framework.Base;

namespace Service.Exam.Exam.Response;

/// <summary>
/// Base of the responses about one exam: the exam's presented lesson, on which the Api checks the user's access.
/// </summary>
public abstract class ExamServiceResponse : BaseResponse
{
    public int PresentedLessonId { get; set; }
}
