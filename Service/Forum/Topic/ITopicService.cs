using Data.Forum.Topic.Dtos;
using Service.Forum.Topic.Request;
using Service.Forum.Topic.Response;

namespace Service.Forum.Topic;

public interface ITopicService
{
    /// <summary>
    /// The open topics of the user's active presented lessons in the branch, soonest ending first (at most 10).
    /// </summary>
    ListResponse<TopicWidgetItemDto> GetTopicWidget(GetTopicWidgetRequest request);

    /// <summary>
    /// One page of the user's topics that have not ended.
    /// </summary>
    ListResponse<TopicWidgetItemDto> GetCurrentTopicList(GetTopicWidgetRequest request);

    /// <summary>
    /// One page of the user's topics that have ended.
    /// </summary>
    ListResponse<TopicWidgetItemDto> GetPastTopicList(GetTopicWidgetRequest request);

    /// <summary>
    /// A topic of the presented lesson's forum with its posts and their attachments; the user has viewed its posts
    /// from then on.
    /// </summary>
    GetTopicResponse GetTopic(GetTopicRequest request);
}
