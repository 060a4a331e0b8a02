/*
 * Exposes topic activity statuses through the generic integer-keyed repository, with no additions.
 */
using Data.Repository;
using Model.Forum;

namespace Data.Forum.TopicActivityStatus;

public class TopicActivityStatusRepository : GenericRepository<Model.Forum.TopicActivityStatus, int>, ITopicActivityStatusRepository
{

}
