/*
 * Exposes topic score log entries through the generic integer-keyed repository, with no additions.
 */
using Model.Forum;
using Data.Repository;


namespace Data.Forum.TopicScoreLog;

public class TopicScoreLogRepository : GenericRepository<Model.Forum.TopicScoreLog, int>, ITopicScoreLogRepository
{

}
