/*
 * Int-keyed generic repository contract for TopicScore, with no members of its own.
 */
using Data.Repository;

namespace Data.Forum.TopicScore;

public interface ITopicScoreRepository : IGenericRepository<Model.Forum.TopicScore, int>
{
}
