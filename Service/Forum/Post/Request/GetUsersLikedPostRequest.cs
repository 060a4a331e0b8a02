/*
 * The statistics request plus the page number and size of a liked or disliked users list.
 */
using Framework.Base;

namespace Service.Forum.Post.Request;

public class GetUsersLikedPostRequest : GetPostStatisticsRequest
{
    public GetUsersLikedPostRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PageNumber { get; set; }
    public int PageSize { get; set; }
}
