/*
 * Int-keyed generic repository contract for SectionDetailMeetingSession, with no members of its
 * own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailMeetingSession;

public interface ISectionDetailMeetingSessionRepository : IGenericRepository<Model.LearningPath.SectionDetailMeetingSession, int>
{
}
