/*
 * Post statistics answer: the message and the post's item.
 */
using Data.Forum.Post.Dtos;
using Framework.Base;

namespace Service.Forum.Post.Response;

public class GetPostStatisticsResponse : BaseResponse
{
    public PostItemDto Post { get; set; }
}
