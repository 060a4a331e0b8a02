using Framework.Base;

namespace Service.Exam.Exam.Request;

/// <summary>
/// Base of the requests about a self exam the signed-in user made on a presented lesson.
/// </summary>
public abstract class SelfExamServiceRequest : ExamServiceRequest
{
    protected SelfExamServiceRequest()
    {
    }

    protected SelfExamServiceRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PresentedLessonId { get; set; }
}
