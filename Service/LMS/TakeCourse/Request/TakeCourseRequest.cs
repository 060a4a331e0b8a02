using Framework.Base;

namespace Service.LMS.TakeCourse.Request;

public class TakeCourseRequest : BaseServiceRequest
{
    public TakeCourseRequest()
    {
    }

    public TakeCourseRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int TakeCourseId { get; set; }
    /// <summary>
    /// The bank's sale reference of the payment (SuccessTakeCourse).
    /// </summary>
    public string SaleRefrenceId { get; set; }
}
