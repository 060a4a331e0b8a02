/*
 * Forum topic endpoints: a per-user topic widget, current and past topic lists, and a single
 * topic. Three of them gate on a branch-level operation for the caller's branch. GetTopic first
 * rejects missing ids, then checks a lesson-level operation. The widget result is cached for one
 * minute per branch and user, but only when it has items. Both list endpoints pass the posted
 * CollectionHelper inside a GetTopicWidgetRequest.
 */
using Service.Forum.Topic;
using Service.Forum.Topic.Request;

namespace Api.Areas.Forum;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class TopicController : BaseApi
{
    private readonly ITopicService _topicService;

    public TopicController(ITopicService topicService)
    {
        _topicService = topicService;
    }

    [HttpGet("GetTopicWidget")]
    public IActionResult GetTopicWidget()
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.GetTopicWidget))
            return AccessDenyResult();

        // The key holds both branch id and user id, so each user in each branch has a separate
        // cache entry.
        var cacheKey = $"Api-BranchId:{BaseRequest.BranchId}-GetTopicWidget:UserId:{BaseRequest.CurrentUser.UserId}-";
        var result = CacheManager.Read(cacheKey);
        if (result is null)
        {
            var cache = _topicService.GetTopicWidget(new GetTopicWidgetRequest(BaseRequest));
            result = cache;
            // Empty results are not written, so a user with no widget items reaches the service
            // again on the next call instead of getting a cached empty list for a minute.
            if (cache.Items.Any())
                CacheManager.Write(cacheKey, result, ECacheTime.OneMinute);
        }


        return BaseResult(result);
    }

    [HttpPost("FetchCurrentTopicList")]
    public IActionResult FetchCurrentTopicList([FromBody] CollectionHelper request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.GetCurrentTopic))
            return AccessDenyResult();
        
        // Current and past lists share GetTopicWidgetRequest. They differ only in the service
        // method and the operation checked: GetCurrentTopic here, SearchTopic for past topics.
        var response = _topicService.GetCurrentTopicList(new GetTopicWidgetRequest(BaseRequest)
        {
            CollectionHelper =  request
        });

        return BaseResult(response);
    }

    [HttpPost("FetchPastTopicList")]
    public IActionResult FetchPastTopicList([FromBody] CollectionHelper request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.SearchTopic))
            return AccessDenyResult();
        
        var response = _topicService.GetPastTopicList(new GetTopicWidgetRequest(BaseRequest)
        {
            CollectionHelper =  request
        });
        return BaseResult(response);
    }

    [HttpGet("GetTopic")]
    public IActionResult GetTopic([FromQuery] int? presentedLessonId, int? topicId)
    {
        // Null checks run before the access check, so a missing id returns
        // ReceivedParameterIsEmpty rather than access denied.
        if (topicId is null || presentedLessonId is null)
            return BaseResult(GenerateMessageResponse(EBaseMessageStatusCode.ReceivedParameterIsEmpty));

        // Reading a topic is gated by the LikeAndDislikeForum operation on the lesson. The casts
        // below are safe because both values were checked for null above.
        if (!HasAccess(presentedLessonId.Value, EEntityType.PresentedLesson, EOperation.LikeAndDislikeForum))
            return AccessDenyResult();

        var response = _topicService.GetTopic(new GetTopicRequest(BaseRequest)
        {
            TopicId = (int)topicId,
            PresentedLessonId = (int)presentedLessonId,
            CdnUrl = GetCacheDefinition(DefinitionConstant.CDNForumFileUrl)
        });
        return BaseResult(response);
    }
}
