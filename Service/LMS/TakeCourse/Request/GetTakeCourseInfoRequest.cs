/*
 * Names the presented lesson; the service looks it up together with the request's BranchId, not by
 * id alone.
 */
using Framework.Base;

namespace Service.LMS.TakeCourse.Request;

public class GetTakeCourseInfoRequest : BaseServiceRequest
{
    public GetTakeCourseInfoRequest(BaseRequest baseRequest, int presentedLessonId) : base(baseRequest)
    {
        PresentedLessonId = presentedLessonId;
    }

    public int PresentedLessonId { get; set; }
}
