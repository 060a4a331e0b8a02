/*
 * Int-keyed generic repository contract for TopicPoint, with no members of its own.
 */
using Data.Repository;

namespace Data.Forum.TopicPoint;

public interface ITopicPointRepository : IGenericRepository<Model.Forum.TopicPoint, int>
{
}
