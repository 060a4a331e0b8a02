/*
 * Asks for an exam of the presented lesson PresentedLessonId, with the user's entries and resets.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class GetExamInformationRequest : ExamServiceRequest
{
    public GetExamInformationRequest(BaseRequest baseRequest, int examId) : base(baseRequest, examId)
    {
    }

    public int PresentedLessonId { get; set; }
}
