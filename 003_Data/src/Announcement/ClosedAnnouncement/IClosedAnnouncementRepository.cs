/*
 * Int-keyed generic repository contract for ClosedAnnouncement, with no members of its own.
 */
using Data.Repository;

namespace Data.Announcement.ClosedAnnouncement;

public interface IClosedAnnouncementRepository : IGenericRepository<Model.Announcement.ClosedAnnouncement, int>
{
}
