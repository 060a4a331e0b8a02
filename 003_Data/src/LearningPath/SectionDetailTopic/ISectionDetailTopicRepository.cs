/*
 * Int-keyed generic repository contract for SectionDetailTopic, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailTopic;

public interface ISectionDetailTopicRepository : IGenericRepository<Model.LearningPath.SectionDetailTopic, int>
{
}
