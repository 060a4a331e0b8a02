using Framework.Base;

namespace Service.Forum.Post.Response;

public class CreatePostResponse : BaseResponse
{
    public int PostId { get; set; }
}
