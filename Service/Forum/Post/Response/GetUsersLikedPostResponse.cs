using Data.Forum.PostLike.Dtos;
using Framework.Base;

namespace Service.Forum.Post.Response;

public class GetUsersLikedPostResponse : BaseResponse
{
    public List<UsersLikedDto> Items { get; set; }
}
