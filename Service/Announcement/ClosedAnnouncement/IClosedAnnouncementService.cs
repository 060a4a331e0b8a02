using Framework.Base;
using Service.Announcement.ClosedAnnouncement.Request;

namespace Service.Announcement.ClosedAnnouncement;

public interface IClosedAnnouncementService
{
    /// <summary>
    /// The user closes an announcement of the branch: it is no longer shown to him unless it is permanent.
    /// </summary>
    BaseResponse CloseAnnouncement(CloseAnnouncementRequest request);
}
