/*
 * Closed-announcement repository that only inherits the generic repository operations, adding none
 * of its own.
 */
using Data.Repository;

namespace Data.Announcement.ClosedAnnouncement;

public class ClosedAnnouncementRepository : GenericRepository<Model.Announcement.ClosedAnnouncement, int>, IClosedAnnouncementRepository
{

}
