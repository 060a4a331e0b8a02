/*
 * Request for a post's statistics, checked against the presented lesson given here.
 */
using Framework.Base;

namespace Service.Forum.Post.Request;

public class GetPostStatisticsRequest : BaseServiceRequest
{
    public GetPostStatisticsRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PresentedLessonId { get; set; }
    public int PostId { get; set; }
    public string CdnUrl { get; set; }
}
