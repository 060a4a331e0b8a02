/*
 * Exposes topic completion conditions through the generic integer-keyed repository, with no added
 * queries.
 */
using Data.Repository;
using Model.Forum;

namespace Data.Forum.TopicCompletionCondition;

public class TopicCompletionConditionRepository : GenericRepository<Model.Forum.TopicCompletionCondition, int>, ITopicCompletionConditionRepository
{

}
