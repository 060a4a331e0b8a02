/*
 * Carries the presented lesson whose score sheet the service builds for the request's current
 * user.
 */
using Framework.Base;

namespace Service.LMS.PresentedLessonScore.Request;

public class GetPresentedLessonScoreRequest : BaseServiceRequest
{
    public GetPresentedLessonScoreRequest(BaseRequest baseRequest, int presentedLessonId) : base(baseRequest)
    {
        PresentedLessonId = presentedLessonId;
    }

    public int PresentedLessonId { get; set; }
}
