/*
 * Exposes topic points through the generic integer-keyed repository, with no added queries.
 */
using Model.Forum;
using Data.Repository;


namespace Data.Forum.TopicPoint;

public class TopicPointRepository : GenericRepository<Model.Forum.TopicPoint, int>, ITopicPointRepository
{

}
