/*
 * Int-keyed generic repository contract for SectionDetailMeeting, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailMeeting;

public interface ISectionDetailMeetingRepository : IGenericRepository<Model.LearningPath.SectionDetailMeeting, int>
{
}
