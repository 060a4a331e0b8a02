/*
 * Int-keyed generic repository contract for TopicScoreLog, with no members of its own.
 */
using Data.Repository;

namespace Data.Forum.TopicScoreLog;

public interface ITopicScoreLogRepository : IGenericRepository<Model.Forum.TopicScoreLog, int>
{
}
