/*
 * Serves the learner-facing views of presented lessons by passing request fields to
 * PresentedLessonRepository queries and wrapping the rows they return. Most methods rewrite image
 * names into CDN addresses through ImageUrl. They answer through List, which turns a null row set
 * into an empty list, or through Item, which turns a null row into RecordNotFound. The signed-in
 * user comes from CurrentUser, except in the integration cartable and the search, which take
 * UserId from the request. The management methods of this partial class share these helpers and
 * the unit of work.
 */
using Data.LMS.PresentedLesson.Dto;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Framework.Utility;
using Service.LMS.PresentedLesson.Request;
using Service.LMS.PresentedLesson.Response;
using FetchObtainablePresentedLessonListRequest = Service.LMS.PresentedLesson.Request.FetchObtainablePresentedLessonListRequest;

namespace Service.LMS.PresentedLesson;

/// <summary>
/// Learner views; the management part is in PresentedLessonService.Management.cs.
/// </summary>
public partial class PresentedLessonService : BaseService, IPresentedLessonService
{
    public PresentedLessonService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// The current and past lists take the same paging and search arguments and differ only in the
    /// repository query. Both go through UserLessons, so their images become CDN addresses.
    /// </summary>
    public ListResponse<GetUserPresentedLessonDto> GetCurrentPresentedLessonList(GetUserPresentedLessonListServiceRequest request) =>
        UserLessons(request, request.CdnUrl, UnitOfWork.PresentedLessonRepository.GetCurrentPresentedLessonList(request.BranchId,
            request.CurrentUser.UserId, request.Search, request.PageSize, request.PageNumber));

    public ListResponse<GetUserPresentedLessonDto> GetPastPresentedLessonList(GetUserPresentedLessonListServiceRequest request) =>
        UserLessons(request, request.CdnUrl, UnitOfWork.PresentedLessonRepository.GetPastPresentedLessonList(request.BranchId,
            request.CurrentUser.UserId, request.Search, request.PageSize, request.PageNumber));

    /// <summary>
    /// The widget takes no paging or search; the repository alone decides which rows come back.
    /// </summary>
    public ListResponse<GetUserPresentedLessonDto> GetPresentedLessonWidget(GetPresentedLessonWidgetRequest request) =>
        UserLessons(request, request.CdnUrl, UnitOfWork.PresentedLessonRepository.GetPresentedLessonWidget(request.BranchId, request.CurrentUser.UserId));

    /// <summary>
    /// This result is not wrapped by List, so a null from the repository stays null in
    /// WeeklyActivities, and the status is always Success.
    /// </summary>
    public GetWeeklyActivitiesResponse GetWeeklyActivities(GetWeeklyActivitesRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        WeeklyActivities = UnitOfWork.PresentedLessonRepository.GetWeeklyActivities(request.BranchId, request.CurrentUser.UserId)
    };

    /// <summary>
    /// Both cartable methods run the same query and build the same response shape. Only the user
    /// differs: the signed-in user here, and the request's UserId for integration callers.
    /// </summary>
    public GetCartableActivitiesResponse GetCartableActivities(FetchCartableActivitiesRequest request) =>
        Cartable<GetCartableActivitiesResponse>(request, request.CurrentUser.UserId);

    public GetIntegrationWeeklyActivitiesRespose GetIntegrationCartableActivities(FetchCartableActivitiesRequest request) =>
        Cartable<GetIntegrationWeeklyActivitiesRespose>(request, request.UserId);

    /// <summary>
    /// The lesson is looked up by id alone, without the branch. Its image is rewritten only when a
    /// row came back, and a missing row becomes RecordNotFound in Item.
    /// </summary>
    public ItemResponse<PresentedLessonInformationDto> GetPresentedLessonInformation(GetPresentedLessonInformationRequest request)
    {
        var information = UnitOfWork.PresentedLessonRepository.GetPresentedLessonInformation(request.PresentedLessonId);
        if (information != null)
            information.Image = ImageUrl(request, request.CdnUrl, information.Image);
        return Item(request, information);
    }

    /// <summary>
    /// Unlike the information view, this lookup is scoped to the branch and the signed-in user, so
    /// a lesson he is not enrolled in comes back as RecordNotFound.
    /// </summary>
    public ItemResponse<GetPresentedLessonMinimalDetailDto> GetPresentedLessonMinimalDetail(GetPresentedLessonMinimalDetailRequest request)
    {
        var detail = UnitOfWork.PresentedLessonRepository.GetPresentedLessonMinimalDetail(request.BranchId, request.CurrentUser.UserId, request.PresentedLessonId);
        if (detail != null)
            detail.ImageName = ImageUrl(request, request.CdnUrl, detail.ImageName);
        return Item(request, detail);
    }

    /// <summary>
    /// The teachers are read by lesson id alone, with no branch or user filter.
    /// </summary>
    public ListResponse<GetPresentedLessonTeacherItemDto> GetPresentedLessonTeacher(GetPresentedLessonTeacherRequest request) =>
        List(request, UnitOfWork.PresentedLessonRepository.GetPresentedLessonTeacher(request.PresentedLessonId));

    public ListResponse<PresentedLessonWorkbookDto> GetPresentedLessonWorkbook(GetPresentedLessonWorkbookRequest request) =>
        List(request, UnitOfWork.PresentedLessonRepository.GetPresentedLessonWorkbook(request.BranchId, request.CurrentUser.UserId, request.PresentedLessonId));

    public ListResponse<LerningPathDto> GetLearningPath(GetLearningPathRequest request) =>
        List(request, UnitOfWork.PresentedLessonRepository.GetLearningPath(request.BranchId, request.PresentedLessonId, request.CurrentUser.UserId));

    public ListResponse<LerningPathDto> GetSideBarLearningPath(GetSideBarLearningPathRequest request) =>
        List(request, UnitOfWork.PresentedLessonRepository.GetSideBarLearningPath(request.BranchId, request.PresentedLessonId, request.CurrentUser.UserId));

    /// <summary>
    /// Like the teacher list, this path is keyed on the lesson id only, because it is shown before
    /// the user enrols.
    /// </summary>
    public ListResponse<TakeCourseLerningPathDto> GetTakeCourseLearningPath(GetTakeCourseLearningPathRequest request) =>
        List(request, UnitOfWork.PresentedLessonRepository.GetTakeCourseLearningPath(request.PresentedLessonId));

    /// <summary>
    /// Score and progress rows share one condition and parameter set. The latest score is the one
    /// with the highest id. With no score rows MaxBy gives null, so Score and FinalScore are null
    /// while Progress falls back to 0.
    /// </summary>
    public GetPresentedLessonProgressResponse GetPresentedLessonProgress(GetPresentedLessonProgressRequest request)
    {
        var parameters = new { request.PresentedLessonId, request.CurrentUser.UserId };
        const string conditions = "where PresentedLessonId=@PresentedLessonId and UserId=@UserId";
        var score = UnitOfWork.PresentedLessonScoreRepository.GetList(conditions, parameters).MaxBy(a => a.PresentedLessonScoreId);
        return new GetPresentedLessonProgressResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Progress = UnitOfWork.PresentedLessonProgressRepository.Get(conditions, parameters)?.Progress ?? 0,
            Score = score?.Score,
            FinalScore = score?.FinalScore,
            ScoreWeight = UnitOfWork.PresentedLessonRepository.GetPresentedLessonSatus(request.PresentedLessonId)
        };
    }

    public ListResponse<ContentRepositoryDto> GetContentRepository(GetContentRepositoryRequest request) =>
        List(request, UnitOfWork.PresentedLessonRepository.GetContentRepository(request.BranchId, request.Search, request.PageSize, request.PageNumber));

    /// <summary>
    /// The service request is mapped onto the data layer's own request type of the same name, hence
    /// the alias and the full name. CurrentUser may be null here, so an anonymous caller passes a
    /// null UserId, and a missing teacher filter becomes an empty list. Language is sent as its int
    /// value.
    /// </summary>
    public ListResponse<FetchObtainablePresentedLessonListDto> FetchObtainablePresentedLessonList(FetchObtainablePresentedLessonListRequest request)
    {
        var items = UnitOfWork.PresentedLessonRepository.FetchObtainablePresentedLessonList(new Data.LMS.PresentedLesson.Dto.FetchObtainablePresentedLessonListRequest
        {
            PageNumber = request.PageNumber,
            BranchId = request.BranchId,
            LanguageId = (int)request.Language,
            CategoryId = request.CategoryId,
            UserId = request.CurrentUser?.UserId,
            TeacherList = request.TeacherList ?? new List<int>(),
            FromPrice = request.FromPrice,
            ToPrice = request.ToPrice
        });
        items.ForEach(a => a.ImageName = ImageUrl(request, request.CdnUrl, a.ImageName));
        return List(request, items);
    }

    /// <summary>
    /// Search text defaults to an empty string. The user comes from the request's UserId, not from
    /// CurrentUser. A null result is allowed: ?. skips the image step and List turns it into an
    /// empty list.
    /// </summary>
    public ListResponse<SearchPresentedLessonDto> SearchPresentedLesson(SearchPresentedLessonServiceRequest request)
    {
        var items = UnitOfWork.PresentedLessonRepository.SearchPresentedLesson(new Data.LMS.PresentedLesson.Dto.SearchPresentedLessonRequest
        {
            SearchText = request.SearchText ?? "",
            BranchId = request.BranchId,
            LanguageId = (int)request.Language,
            UserId = request.UserId,
            PageNumber = request.PageNumber,
            ColumnName = request.ColumnName,
            SortType = request.SortType
        });
        items?.ForEach(a => a.ImageName = ImageUrl(request, request.CdnUrl, a.ImageName));
        return List(request, items);
    }

    /// <summary>
    /// Categories are sorted by OrderId and then by id, so categories with equal OrderIds still
    /// come back in a fixed order.
    /// </summary>
    public ListResponse<Model.LMS.Category> GetCategoryList(BaseRequest request) =>
        List(request, UnitOfWork.CategoryRepository.GetList("where BranchId=@BranchId", new { request.BranchId }).OrderBy(a => a.OrderId).ThenBy(a => a.CategoryId));

    /// <summary>
    /// The status is always Success whatever CheckPresence finds; IsPresent carries the answer.
    /// </summary>
    public CheckActivityPresentedLessonResponse CheckActivityPresentedLesson(CheckActivityPresentedLessonRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        IsPresent = UnitOfWork.PresentedLessonRepository.CheckPresence(request.BranchId, request.CurrentUser.UserId, request.PresentedLessonId)
    };

    public ListResponse<GetPresentedLessonListForZendavexModel> GetPresentedLessonListForZendavex(GetPresentedLessonListForZendavexRequest request) =>
        List(request, UnitOfWork.PresentedLessonRepository.GetPresentedLessonListForZendavex(request.BranchId));

    /// <summary>
    /// RowCount is passed straight to the repository along with the branch, and the rows are
    /// returned as they come.
    /// </summary>
    public ListResponse<GetSelectedPresentedLessonListForZendavexModel> GetSelectedPresentedLessonListForZendavex(GetSelectedPresentedLessonListForZendavexRequest request) =>
        List(request, UnitOfWork.PresentedLessonRepository.GetSelectedPresentedLessonListForZendavex(request.BranchId, request.RowCount));

    /// <summary>
    /// The user is named by UserName, not by CurrentUser. A null model from the repository becomes
    /// RecordNotFound through Item.
    /// </summary>
    public ItemResponse<GetUserPresentedLessonListForZendavexModel> GetUserPresentedLessonListForZendavex(GetUserPresentedLessonListForZendavexRequest request) =>
        Item(request, UnitOfWork.PresentedLessonRepository.GetUserPresentedLessonListForZendavex(request.BranchId, request.UserName));

    /// <summary>
    /// Shared by both cartable methods. The new() constraint lets the integration response, a
    /// subclass, be built the same way. TotalCount is queried separately and without paging, so it
    /// is filled even when the page is refused.
    /// </summary>
    private T Cartable<T>(FetchCartableActivitiesRequest request, int userId) where T : GetCartableActivitiesResponse, new()
    {
        var items = UnitOfWork.PresentedLessonRepository.GetCartableActivities(request.BranchId, userId, request.CollectionHelper);
        return new T
        {
            // The repository answers null for a page below 1 or a sort it refuses.
            MessageResponse = GenerateMessageResponse(request, items == null ? EBaseMessageStatusCode.BAD_REQUEST : EBaseMessageStatusCode.Success),
            Items = items ?? new List<WeeklyActivityDto>(),
            TotalCount = UnitOfWork.PresentedLessonRepository.GetCartableActivityCount(userId, request.BranchId)
        };
    }

    /// <summary>
    /// Rewrites each image name in place, then wraps that same list.
    /// </summary>
    private ListResponse<GetUserPresentedLessonDto> UserLessons(BaseRequest request, string cdnUrl, List<GetUserPresentedLessonDto> items)
    {
        items.ForEach(a => a.ImageName = ImageUrl(request, cdnUrl, a.ImageName));
        return List(request, items);
    }

    /// <summary>
    /// The address of a branch's image on the CDN; no image stays none.
    /// </summary>
    private static string ImageUrl(BaseRequest request, string cdnUrl, string imageName) =>
        string.IsNullOrEmpty(imageName) ? imageName : Converter.GenerateUrlByCdnUrlAndBranchId(request.BranchId, cdnUrl, imageName);

    /// <summary>
    /// A null sequence becomes an empty list, and the status is always Success. ToList also runs
    /// any deferred Select, such as the inserts of CreatePresentedLesson.
    /// </summary>
    private ListResponse<T> List<T>(BaseRequest request, IEnumerable<T> items) =>
        new() { MessageResponse = GenerateMessageResponse(request), Items = items?.ToList() ?? new List<T>() };

    /// <summary>
    /// Only null means RecordNotFound; any object is Success, and Item carries the value either
    /// way.
    /// </summary>
    private ItemResponse<T> Item<T>(BaseRequest request, T item) where T : class => new()
    {
        MessageResponse = GenerateMessageResponse(request, item == null ? EBaseMessageStatusCode.RecordNotFound : EBaseMessageStatusCode.Success),
        Item = item
    };
}
