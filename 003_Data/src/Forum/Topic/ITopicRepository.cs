/*
 * Forum topic repository contract adding three queries for a user in a branch: a widget list whose
 * take defaults to 10, and past and current topic lists that each take a CollectionHelper.
 */
using Data.Forum.Topic.Dtos;
using Data.Repository;
using Framework.Helper;

namespace Data.Forum.Topic;

public interface ITopicRepository : IGenericRepository<Model.Forum.Topic, int>
{
    IEnumerable<TopicWidgetItemDto> GetTopicWidget(int branchId,int userId, int take = 10);
    List<TopicWidgetItemDto> GetPastTopicList(int branchId, int userId, CollectionHelper collectionHelper);
    List<TopicWidgetItemDto> GetCurrentTopicList(int branchId, int userId, CollectionHelper collectionHelper);
}
