/*
 * Int-keyed generic repository contract for SectionDetailMeetingCompletionCondition, with no
 * members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailMeetingCompletionCondition;

public interface ISectionDetailMeetingCompletionConditionRepository : IGenericRepository<Model.LearningPath.SectionDetailMeetingCompletionCondition, int>
{
}
