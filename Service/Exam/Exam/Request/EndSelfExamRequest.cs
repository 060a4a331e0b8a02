/*
 * Ends and scores a self exam, named by its ExamId and PresentedLessonId.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class EndSelfExamRequest : SelfExamServiceRequest
{
    public EndSelfExamRequest()
    {
    }

    public EndSelfExamRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
