using Framework.Base;

namespace Service.Forum.Post.Request;

/// <summary>
/// Also the body of PostController.LikeAndDisLikePost: Like true likes the post, false dislikes it.
/// </summary>
public class LikeAndDisLikePostRequest : BaseServiceRequest
{
    public LikeAndDisLikePostRequest()
    {
    }

    public LikeAndDisLikePostRequest(BaseRequest baseRequest, int postId, int presentedLessonId, bool like) : base(baseRequest)
    {
        PostId = postId;
        PresentedLessonId = presentedLessonId;
        Like = like;
    }

    public int PostId { get; set; }
    public int PresentedLessonId { get; set; }
    public bool Like { get; set; }
}
