/*
 * Serves a presented lesson's forum posts: statistics, pages of users who liked or disliked a
 * post, voting, creating and deleting. Every operation given an existing post id first checks
 * through InPresentedLesson that the post's topic belongs to that presented lesson's forum, and
 * answers RecordNotFound otherwise. Voting goes through the generic Vote helper, which takes
 * either the like or the dislike repository with the other as its opposite. It then answers the
 * counts by calling GetPostStatistics.
 */
using Data.Forum.PostLike.Dtos;
using Data.Repository;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Model.Forum;
using Service.Forum.Post.Request;
using Service.Forum.Post.Response;
using Service.Forum.Topic;

namespace Service.Forum.Post;

public class PostService : BaseService, IPostService
{
    /// <summary>
    /// Display and activity status of a post no teacher has verified yet (006 ForumPostDispalyStatus.None).
    /// </summary>
    private const int NotVerified = 4;

    /// <summary>
    /// Matches one user's votes on one post; the parameter object must carry PostId and UserId, as
    /// built in LikeAndDisLikePost.
    /// </summary>
    private const string UserVote = "where PostId=@PostId and UserId=@UserId";

    public PostService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetPostStatisticsResponse GetPostStatistics(GetPostStatisticsRequest request)
    {
        if (!InPresentedLesson(request.PostId, request.PresentedLessonId))
            return new GetPostStatisticsResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        return new GetPostStatisticsResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Post = UnitOfWork.PostRepository.GetPost(request.PostId, request.CurrentUser.UserId)
        };
    }

    /// <summary>
    /// The page query is passed as a delegate so that it runs only after the post is found in the
    /// presented lesson.
    /// </summary>
    public ListResponse<UsersLikedDto> GetUsersLikedPost(GetUsersLikedPostRequest request) =>
        Users(request, () => UnitOfWork.PostLikeRepository.GetUsersLikedPost(request.PostId, request.PageNumber, request.PageSize));

    public ListResponse<UsersLikedDto> GetUsersDislikedPost(GetUsersLikedPostRequest request) =>
        Users(request, () => UnitOfWork.PostDisLikeRepository.GetUsersDislikedPost(request.PostId, request.PageNumber, request.PageSize));

    public GetPostStatisticsResponse LikeAndDisLikePost(LikeAndDisLikePostRequest request)
    {
        if (!InPresentedLesson(request.PostId, request.PresentedLessonId))
            return new GetPostStatisticsResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        var vote = new { request.PostId, request.CurrentUser.UserId };
        // A user holding a dislike who likes loses the dislike and gains a like; liking again
        // removes the like and leaves no vote.
        if (request.Like)
            Vote(UnitOfWork.PostLikeRepository, UnitOfWork.PostDisLikeRepository,
                new PostLike { PostId = request.PostId, UserId = vote.UserId, CreateDateTime = DateTime.Now }, vote);
        else
            Vote(UnitOfWork.PostDisLikeRepository, UnitOfWork.PostLikeRepository,
                new PostDisLike { PostId = request.PostId, UserId = vote.UserId, CreateDateTime = DateTime.Now }, vote);
        // A fresh statistics request carrying this request's base data reads the counts after the
        // vote, and the presented-lesson check runs again.
        return GetPostStatistics(new GetPostStatisticsRequest(request) { PostId = request.PostId, PresentedLessonId = request.PresentedLessonId });
    }

    public RowResponse CreatePost(CreatePostRequest request)
    {
        var post = request.Post;
        // The topic must be in the presented lesson's forum, and a reply's parent must be a post
        // of the same topic; either failure answers RecordNotFound before anything is written.
        if (!UnitOfWork.TopicRepository.Exist($"where TopicId=@TopicId and TopicId in ({TopicService.PresentedLessonTopicIds})", new { post.TopicId, post.PresentedLessonId })
            || post.ParentId != null && !UnitOfWork.PostRepository.Exist("where PostId=@ParentId and TopicId=@TopicId", new { post.ParentId, post.TopicId }))
            return new RowResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };

        // The post starts unverified in both display and activity status; GetValueOrDefault turns
        // a null id from Add into 0.
        var postId = UnitOfWork.PostRepository.Add(new Model.Forum.Post
        {
            TopicId = post.TopicId,
            ParentId = post.ParentId,
            Body = post.Body,
            CreatorUserId = request.CurrentUser.UserId,
            DispalyStatus = NotVerified,
            ActivityStatus = NotVerified,
            CreateDateTime = DateTime.Now
        }).GetValueOrDefault();
        // A null attachment list adds nothing; the links come after the post because they need its
        // id.
        foreach (var attachmentFileId in post.AttachmentFileIds ?? new List<int>())
            UnitOfWork.PostAttachmentFileRepository.AddByParameter(attachmentFileId, postId);
        return new RowResponse { MessageResponse = GenerateMessageResponse(request), Id = postId };
    }

    public BaseResponse DeletePost(DeletePostRequest request)
    {
        var post = UnitOfWork.PostRepository.Get(request.PostId);
        // A post that is missing, in another topic or outside the lesson's forum answers not
        // found; ownership is checked only after that.
        if (post == null || post.TopicId != request.TopicId || !InPresentedLesson(request.PostId, request.PresentedLessonId))
            return new BaseResponse(GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound));
        if (post.CreatorUserId != request.CurrentUser.UserId)
            return new BaseResponse(GenerateMessageResponse(request, EBaseMessageStatusCode.AccessDenied));

        // Rows naming the post (likes, dislikes, views, attachment links) are removed before the
        // post row itself, with links removed one at a time by file and post.
        var ofPost = new { request.PostId };
        const string condition = "where PostId=@PostId";
        UnitOfWork.PostLikeRepository.DeleteList(condition, ofPost);
        UnitOfWork.PostDisLikeRepository.DeleteList(condition, ofPost);
        UnitOfWork.PostViewRepository.DeleteList(condition, ofPost);
        foreach (var attachment in UnitOfWork.PostAttachmentFileRepository.GetList(condition, ofPost))
            UnitOfWork.PostAttachmentFileRepository.DeleteByParameter(attachment.AttachmentFileId, request.PostId);
        UnitOfWork.PostRepository.Delete(request.PostId);
        return new BaseResponse(GenerateMessageResponse(request));
    }

    private bool InPresentedLesson(int postId, int presentedLessonId) =>
        UnitOfWork.PostRepository.Exist($"where PostId=@postId and TopicId in ({TopicService.PresentedLessonTopicIds})",
            new { postId, PresentedLessonId = presentedLessonId });

    /// <summary>
    /// When the check fails, Items is an empty list rather than null, and the delegate is never
    /// called.
    /// </summary>
    private ListResponse<UsersLikedDto> Users(GetUsersLikedPostRequest request, Func<List<UsersLikedDto>> users) =>
        InPresentedLesson(request.PostId, request.PresentedLessonId)
            ? new ListResponse<UsersLikedDto> { MessageResponse = GenerateMessageResponse(request), Items = users() }
            : new ListResponse<UsersLikedDto> { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound), Items = new() };

    /// <summary>
    /// A second vote of the same kind takes the first back; otherwise the opposite vote gives way to this one.
    /// </summary>
    private static void Vote<TVote, TOpposite>(IGenericRepository<TVote, int> votes, IGenericRepository<TOpposite, int> opposites, TVote vote, object userVote)
        where TVote : class where TOpposite : class
    {
        // Both branches use the UserVote condition, so only this user's rows on this post are
        // touched.
        if (votes.Exist(UserVote, userVote))
        {
            votes.DeleteList(UserVote, userVote);
            return;
        }
        // The opposite vote is removed before the new one is added, so this path never leaves a
        // user with both a like and a dislike.
        opposites.DeleteList(UserVote, userVote);
        votes.Add(vote);
    }
}
