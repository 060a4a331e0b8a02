using Data.Forum.Topic.Dtos;
using Framework.Base;

namespace Service.Forum.Topic.Response;

public class GetTopicWidgetResponse : BaseResponse
{
    public List<TopicWidgetItemDto> Items { get; set; }
}
