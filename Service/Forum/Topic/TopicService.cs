/*
 * Serves the topics of forums whose entity is a presented lesson. The widget and the current and
 * past lists come straight from the repository. GetTopic returns one topic with its posts and
 * their attachments, and records that the user has viewed those posts. PresentedLessonTopicIds is
 * a SQL subquery shared with PostService, which embeds it in IN clauses to keep each lookup inside
 * one presented lesson's forum.
 */
using Data.Forum.Topic.Dtos;
using Data.UnitOfWork;
using Framework.Enums;
using Framework.Utility;
using Model.Forum;
using Service.Forum.Topic.Request;
using Service.Forum.Topic.Response;

namespace Service.Forum.Topic;

public class TopicService : BaseService, ITopicService
{
    /// <summary>
    /// The ids of the topics of a presented lesson's forum (parameter @PresentedLessonId).
    /// </summary>
    internal static readonly string PresentedLessonTopicIds = $@"select T.TopicId from [Forum].[Topic] T
              inner join [Forum].[Forum] F on F.ForumId=T.ForumId
              where F.EntityType={(int)EUserRoleEntity.PresentedLesson} and F.EntityId=@PresentedLessonId";

    public TopicService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public ListResponse<TopicWidgetItemDto> GetTopicWidget(GetTopicWidgetRequest request) =>
        List(request, UnitOfWork.TopicRepository.GetTopicWidget(request.BranchId, request.CurrentUser.UserId));

    public ListResponse<TopicWidgetItemDto> GetCurrentTopicList(GetTopicWidgetRequest request) =>
        List(request, UnitOfWork.TopicRepository.GetCurrentTopicList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper));

    public ListResponse<TopicWidgetItemDto> GetPastTopicList(GetTopicWidgetRequest request) =>
        List(request, UnitOfWork.TopicRepository.GetPastTopicList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper));

    public GetTopicResponse GetTopic(GetTopicRequest request)
    {
        var parameters = new { request.TopicId, request.PresentedLessonId };
        // A topic outside the presented lesson's forum reads as null, the same as a missing one.
        var topic = UnitOfWork.TopicRepository.Get($"where TopicId=@TopicId and TopicId in ({PresentedLessonTopicIds})", parameters);
        if (topic == null)
            return new GetTopicResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };

        var userId = request.CurrentUser.UserId;
        var posts = UnitOfWork.PostRepository.GetTopicPostList(topic.TopicId, userId);
        // Stored views are collected as post ids. For posts 1, 2 and 3 with a view of 2, views are
        // added for 1 and 3, and a second read adds none.
        var viewed = UnitOfWork.PostViewRepository.GetList("where TopicId=@TopicId and UserId=@userId", new { topic.TopicId, userId })
            .Select(a => a.PostId).ToHashSet();
        UnitOfWork.PostViewRepository.Add(posts.Where(a => !viewed.Contains(a.PostId)).Select(a => new PostView
            { PostId = a.PostId, TopicId = topic.TopicId, UserId = userId, CreateDateTime = DateTime.Now }).ToList());

        const string topicFiles = "select PA.AttachmentFileId from [Forum].[PostAttachmentFile] PA inner join [Forum].[Post] P on P.PostId=PA.PostId where P.TopicId=@TopicId";
        // These are the file rows of every post in the topic, keyed by id for the lookups below.
        var files = UnitOfWork.AttachmentFileRepository.GetList($"where AttachmentFileId in ({topicFiles})", new { topic.TopicId })
            .ToDictionary(a => a.AttachmentFileId);
        // Links whose file row was not found are dropped. Each remaining link takes its file's
        // title and a URL built from the branch, the request's CdnUrl and the file name.
        return new GetTopicResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Topic = topic,
            Posts = posts,
            Attachments = UnitOfWork.PostAttachmentFileRepository
                .GetList("where PostId in (select PostId from [Forum].[Post] where TopicId=@TopicId)", new { topic.TopicId })
                .Where(a => files.ContainsKey(a.AttachmentFileId))
                .Select(a => new PostAttachmentItem
                {
                    PostId = a.PostId,
                    AttachmentFileId = a.AttachmentFileId,
                    FileTitle = files[a.AttachmentFileId].FileTitle,
                    Url = Converter.GenerateUrlByCdnUrlAndBranchId(request.BranchId, request.CdnUrl, files[a.AttachmentFileId].FileName)
                }).ToList()
        };
    }

    /// <summary>
    /// The repository answers null for no topic (or a sort it refuses).
    /// </summary>
    private ListResponse<TopicWidgetItemDto> List(GetTopicWidgetRequest request, IEnumerable<TopicWidgetItemDto> items) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = items?.ToList() ?? new()
    };
}
