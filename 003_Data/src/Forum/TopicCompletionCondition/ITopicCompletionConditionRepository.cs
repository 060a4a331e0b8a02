/*
 * Int-keyed generic repository contract for TopicCompletionCondition, with no members of its own.
 */
using Data.Repository;

namespace Data.Forum.TopicCompletionCondition;

public interface ITopicCompletionConditionRepository : IGenericRepository<Model.Forum.TopicCompletionCondition, int>
{
}
