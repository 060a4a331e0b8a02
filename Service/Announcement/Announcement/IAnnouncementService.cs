using Service.Announcement.Announcement.Request;
using Service.Announcement.Announcement.Response;

namespace Service.Announcement.Announcement;

public interface IAnnouncementService
{
    /// <summary>
    /// The branch's announcements shown now to the user (his roles and departments), less those he closed unless
    /// they are permanent.
    /// </summary>
    GetUserAnnouncementResponse GetUserAnnouncement(GetUserAnnouncementRequest request);
}
