/*
 * Exposes topic scores through the generic integer-keyed repository, with no added queries.
 */
using Model.Forum;
using Data.Repository;


namespace Data.Forum.TopicScore;

public class TopicScoreRepository : GenericRepository<Model.Forum.TopicScore, int>, ITopicScoreRepository
{

}
