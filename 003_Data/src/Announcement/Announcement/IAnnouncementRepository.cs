/*
 * Adds to the generic announcement repository a query for one user's visible announcements in a
 * branch.
 */
using Data.Repository;
using Model.Announcement;

namespace Data.Announcement.Announcement;

public interface IAnnouncementRepository : IGenericRepository<Model.Announcement.Announcement , int>
{
    IEnumerable<Model.Announcement.Announcement> GetUserAnnouncement(int branchId, int userId);
}
