/*
 * Asks for the user's self exams on one presented lesson; ExamId stays 0.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class GetSelfExamListRequest : SelfExamServiceRequest
{
    public GetSelfExamListRequest(BaseRequest baseRequest, int presentedLessonId) : base(baseRequest)
    {
        PresentedLessonId = presentedLessonId;
    }
}
