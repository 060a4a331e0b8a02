/*
 * Int-keyed generic repository contract for SectionDetailMeetingActivityStatus, with no members of
 * its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailMeetingActivityStatus;

public interface ISectionDetailMeetingActivityStatusRepository : IGenericRepository<Model.LearningPath.SectionDetailMeetingActivityStatus, int>
{
}
