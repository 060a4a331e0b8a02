/*
 * Carries the announcement to close. The parameterless constructor allows binding from a request
 * body; the other copies the base request.
 */
using Framework.Base;

namespace Service.Announcement.ClosedAnnouncement.Request;

/// <summary>
/// Also the body of ClosedAnnouncementController.CloseAnnouncement.
/// </summary>
public class CloseAnnouncementRequest : BaseServiceRequest
{
    public CloseAnnouncementRequest()
    {
    }

    public CloseAnnouncementRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int AnnouncementId { get; set; }
}
