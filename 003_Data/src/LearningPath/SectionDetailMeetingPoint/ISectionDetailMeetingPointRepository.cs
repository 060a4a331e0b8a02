/*
 * Int-keyed generic repository contract for SectionDetailMeetingPoint, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailMeetingPoint;

public interface ISectionDetailMeetingPointRepository : IGenericRepository<Model.LearningPath.SectionDetailMeetingPoint, int>
{
}
