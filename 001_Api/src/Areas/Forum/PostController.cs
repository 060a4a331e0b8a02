/*
 * Forum post endpoints: statistics, paged lists of users who liked or disliked a post, casting a
 * like or dislike, creating and deleting. Each read or write except Delete first checks a
 * permission against the presented lesson id the client sends; a failed check returns the
 * access-denied result before the service is called. Requests are then built on BaseRequest, which
 * carries the caller's context, plus the ids from the query or body. The read endpoints also pass
 * the forum CDN base URL read through GetCacheDefinition.
 */
using Service.Forum.Post;
using Service.Forum.Post.Dtos;
using Service.Forum.Post.Request;

namespace Api.Areas.Forum;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class PostController : BaseApi
{
    private readonly IPostService _postService;

    public PostController(IPostService postService)
    {
        _postService = postService;
    }

    [HttpGet("GetPostStatistics")]
    public IActionResult GetPostStatistics([FromQuery] int postId, int presentedLessonId)
    {
        {
            // The permission is checked against the presentedLessonId from the query, not against
            // the post, so the post id is handed to the service unchecked here.
            if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.ForumPanel))
                return AccessDenyResult();
        }

        var response = _postService.GetPostStatistics(new GetPostStatisticsRequest(BaseRequest)
        {
            PresentedLessonId = presentedLessonId, PostId = postId,
            CdnUrl = GetCacheDefinition(DefinitionConstant.CDNForumFileUrl)
        });
        return BaseResult(response);
    }

    [HttpGet("GetUsersLikedPost")]
    public IActionResult GetUsersLikedPost([FromQuery] int postId, int presentedLessonId, int pageNumber, int pageSize)
    {
        {
            if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.ForumPanel))
                return AccessDenyResult();
        }

        // Page number and page size pass through unchanged; any bounds or defaults are left to the
        // service.
        var response = _postService.GetUsersLikedPost(new GetUsersLikedPostRequest(BaseRequest)
        {
            PresentedLessonId = presentedLessonId, PostId = postId, PageNumber = pageNumber, PageSize = pageSize,
            CdnUrl = GetCacheDefinition(DefinitionConstant.CDNForumFileUrl)
        });
        return BaseResult(response);
    }

    [HttpGet("GetUsersDislikedPost")]
    public IActionResult GetUsersDislikedPost([FromQuery] int postId, int presentedLessonId, int pageNumber,
        int pageSize)
    {
        {
            if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.ForumPanel))
                return AccessDenyResult();
        }

        // This reuses GetUsersLikedPostRequest. The service method called, not the request type,
        // decides that dislikes are returned.
        var response = _postService.GetUsersDislikedPost(new GetUsersLikedPostRequest(BaseRequest)
        {
            PresentedLessonId = presentedLessonId, PostId = postId, PageNumber = pageNumber, PageSize = pageSize,
            CdnUrl = GetCacheDefinition(DefinitionConstant.CDNForumFileUrl)
        });
        return BaseResult(response);
    }

    [HttpPost("LikeAndDisLikePost")]
    public IActionResult LikeAndDisLikePost(LikeAndDisLikePostRequest request)
    {
        {
            if (!HasAccess(request.PresentedLessonId, EEntityType.PresentedLesson, EOperation.LikeAndDislikeForum))
                return AccessDenyResult();
        }

        // A fresh request is built from BaseRequest and only PostId, PresentedLessonId and Like
        // from the body, so any other body fields are dropped.
        var response = _postService.LikeAndDisLikePost(new LikeAndDisLikePostRequest(BaseRequest, request.PostId,
            request.PresentedLessonId, request.Like));
        return BaseResult(response);
    }

    [HttpPost("Create")]
    public IActionResult Create([FromBody] PostDto request)
    {
        {
            // The whole posted PostDto goes to the service as the Post, and its PresentedLessonId
            // is the one checked for CreateForumPost.
            if (!HasAccess(request.PresentedLessonId, EEntityType.PresentedLesson, EOperation.CreateForumPost))
                return AccessDenyResult();
        }

        var response = _postService.CreatePost(new CreatePostRequest(BaseRequest)
        {
            Post = request
        });
        return BaseResult(response);
    }

    [HttpPost("Delete")]
    public IActionResult Delete([FromBody] DeletePostDto request)
    {
        // The post, lesson and topic ids from the body are passed straight to the service, and no
        // HasAccess call runs in this action.
        var response = _postService.DeletePost(new DeletePostRequest(BaseRequest)
        {
            PostId = request.PostId,
            PresentedLessonId = request.PresentedLessonId,
            TopicId = request.TopicId
        });
        return BaseResult(response);
    }
}
