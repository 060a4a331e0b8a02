using Service.Announcement.Announcement.Request;

namespace Service.Announcement.Announcement;

public interface IAnnouncementService
{
    /// <summary>
    /// The branch's announcements shown now to the user (his roles and departments), less those he closed unless
    /// they are permanent.
    /// </summary>
    ListResponse<Model.Announcement.Announcement> GetUserAnnouncement(GetUserAnnouncementRequest request);
}
