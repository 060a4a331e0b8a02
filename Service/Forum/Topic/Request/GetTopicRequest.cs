using Framework.Base;

namespace Service.Forum.Topic.Request;

public class GetTopicRequest : BaseServiceRequest
{
    public GetTopicRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int TopicId { get; set; }
    public int PresentedLessonId { get; set; }

    /// <summary>
    /// The CDN address of the forum's files (setting CDNForumFileUrl).
    /// </summary>
    public string CdnUrl { get; set; }
}
