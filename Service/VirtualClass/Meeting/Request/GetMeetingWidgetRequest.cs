/*
 * Asks for the meeting widget; it needs nothing beyond the base request.
 */
using Framework.Base;

namespace Service.VirtualClass.Meeting.Request;

public class GetMeetingWidgetRequest : BaseServiceRequest
{
    public GetMeetingWidgetRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
