/*
 * Int-keyed generic repository contract for SectionDetailMeetingScore, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailMeetingScore;

public interface ISectionDetailMeetingScoreRepository : IGenericRepository<Model.LearningPath.SectionDetailMeetingScore, int>
{
}
