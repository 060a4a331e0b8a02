/*
 * Names the offering whose invoice is read; outside the request's branch, the service answers
 * RecordNotFound.
 */
using Framework.Base;

namespace Service.LMS.TakeCourse.Request;

public class GetFactorRequest : BaseServiceRequest
{
    public GetFactorRequest(BaseRequest baseRequest, int takeCourseId) : base(baseRequest)
    {
        TakeCourseId = takeCourseId;
    }

    public int TakeCourseId { get; set; }
}
