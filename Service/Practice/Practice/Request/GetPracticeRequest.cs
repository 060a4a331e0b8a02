/*
 * Asks for one practice, which must belong to PresentedLessonId; CdnUrl goes into its file items.
 */
using Framework.Base;

namespace Service.Practice.Practice.Request;

public class GetPracticeRequest : BaseServiceRequest
{
    public GetPracticeRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PracticeId { get; set; }
    public int PresentedLessonId { get; set; }
    public string CdnUrl { get; set; }
}
