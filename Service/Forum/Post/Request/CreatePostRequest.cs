/*
 * Request to create a forum post or reply, carried as a PostDto.
 */
using Framework.Base;
using Service.Forum.Post.Dtos;

namespace Service.Forum.Post.Request;

public class CreatePostRequest : BaseServiceRequest
{
    public CreatePostRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public PostDto Post { get; set; }
}
