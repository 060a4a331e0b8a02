/*
 * Adds no fields; the user and branch come from the base request.
 */
using Framework.Base;

namespace Service.Announcement.Announcement.Request;

public class GetUserAnnouncementRequest : BaseServiceRequest
{
    public GetUserAnnouncementRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
