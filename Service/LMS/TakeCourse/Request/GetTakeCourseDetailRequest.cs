/*
 * Names the offering to show; an offering of another branch's lesson is answered with
 * RecordNotFound.
 */
using Framework.Base;

namespace Service.LMS.TakeCourse.Request;

public class GetTakeCourseDetailRequest : BaseServiceRequest
{
    public GetTakeCourseDetailRequest(BaseRequest baseRequest, int takeCourseId) : base(baseRequest)
    {
        TakeCourseId = takeCourseId;
    }

    public int TakeCourseId { get; set; }
}
