/*
 * One topic's answer: the topic, its posts, and their attachments with CDN addresses.
 */
using Data.Forum.Post.Dtos;
using Framework.Base;

namespace Service.Forum.Topic.Response;

public class GetTopicResponse : BaseResponse
{
    public Model.Forum.Topic Topic { get; set; }
    public List<PostItemDto> Posts { get; set; }
    public List<PostAttachmentItem> Attachments { get; set; }
}
