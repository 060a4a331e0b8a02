/*
 * Int-keyed generic repository contract for TopicActivityStatus, with no members of its own.
 */
using Data.Repository;

namespace Data.Forum.TopicActivityStatus;

public interface ITopicActivityStatusRepository : IGenericRepository<Model.Forum.TopicActivityStatus, int>
{
}
