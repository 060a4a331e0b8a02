/*
 * Exposes presented-lesson operations over HTTP by turning each call into a service request built
 * on BaseRequest and returning the service result through BaseResult. Most actions first call
 * HasAccess, either against the branch in the Portal scope or against a single presented lesson,
 * and answer with AccessDenyResult when it fails. Lesson data goes through
 * IPresentedLessonService. Role membership for a lesson goes through IUserRoleService, with the
 * lesson id as the entity id. GetWeeklyActivities is the only action that keeps state across
 * calls, through CacheManager.
 */
using Framework.Cache;
using Framework.Enums;
using Framework.Helper;
using Framework.Security;
using Microsoft.AspNetCore.Mvc;
using Service.LMS.PresentedLesson;
using Service.LMS.PresentedLesson.Request;
using Service.Membership.UserRole;
using Service.Membership.UserRole.Request;

namespace Api.Areas.LMS;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class PresentedLessonController : BaseApi
{
    /// <summary>
    /// Supplied by the constructor and used by every action except the role-list and single-user
    /// role actions.
    /// </summary>
    private readonly IPresentedLessonService _presentedLessonService;
    /// <summary>
    /// Backs the four role actions, which scope roles to a lesson by passing
    /// EEntityType.PresentedLesson and the lesson id as the entity.
    /// </summary>
    private readonly IUserRoleService _userRoleService;

    public PresentedLessonController(IPresentedLessonService presentedLessonService, IUserRoleService userRoleService)
    {
        _presentedLessonService = presentedLessonService;
        _userRoleService = userRoleService;
    }


    /// <summary>
    /// Checks the Portal-scope UseServices permission on the caller's branch, then passes the raw
    /// lesson code to the service with BaseRequest.
    /// </summary>
    [HttpGet("GetPresentedLessonList")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult GetPresentedLessonList(string presentedLessonCode)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.UseServices))
            return AccessDenyResult();
        return BaseResult(_presentedLessonService.GetPresentedLessonList(BaseRequest, presentedLessonCode));
    }


    [HttpGet("GetCurrentPresentedLessonList")]
    public IActionResult GetCurrentPresentedLessonList([FromQuery] int pageNumber, string? search)
    {
        // The page size is fixed at 12, so only pageNumber and the optional search come from the
        // caller. GetPastPresentedLessonList builds the same request type with the same size.
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.GetUserPresentedLessonList))
            return AccessDenyResult();
        var request = new GetUserPresentedLessonListServiceRequest(BaseRequest)
        {
            PageNumber = pageNumber,
            Search = search,
            PageSize = 12,
            CdnUrl = GetCacheDefinition(DefinitionConstant.RepositoryCdnUrl)
        };
        return BaseResult(_presentedLessonService.GetCurrentPresentedLessonList(request));
    }


    [HttpGet("GetPresentedLessonWidget")]
    public IActionResult GetPresentedLessonWidget()
    {
        // Needs no input beyond BaseRequest. The repository CDN URL is read from cached
        // definitions and sent with the request.
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.GetPresentedLessonListWidget))
            return AccessDenyResult();
        var request = new GetPresentedLessonWidgetRequest(BaseRequest)
        {
            CdnUrl = GetCacheDefinition(DefinitionConstant.RepositoryCdnUrl)
        };
        return BaseResult(_presentedLessonService.GetPresentedLessonWidget(request));
    }


    [HttpGet("GetWeeklyActivities")]
    public IActionResult GetWeeklyActivities()
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.GetWeeklyActivities))
            return AccessDenyResult();

        // The key holds both branch and user, so each user of each branch gets a separate entry.
        // For example, branch 3 and user 42 give "Api-BranchId:3-GetWeeklyActivities:UserId:42-".
        var cacheKey = $"Api-BranchId:{BaseRequest.BranchId}-GetWeeklyActivities:UserId:{BaseRequest.CurrentUser.UserId}-";
        var cacheResult = CacheManager.Read(cacheKey);
        // On a hit the stored result is returned and the service is not called.
        if (cacheResult != null)
            return BaseResult(cacheResult);

        var result = _presentedLessonService.GetWeeklyActivities(new GetWeeklyActivitesRequest(BaseRequest));
        cacheResult = result;
        // Only a result with at least one weekly activity is written, for the Min15 cache time. An
        // empty result is not stored, so every call recomputes it until activities exist.
        if (result.WeeklyActivities.Any())
        {
            CacheManager.Write(cacheKey, cacheResult, ECacheTime.Min15);
        }

        return BaseResult(cacheResult);
    }

    [HttpPost("AddPresentedLesson")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult AddPresentedLesson([FromBody] AddPresentedLessonRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.AddPresentedLesson))
            return AccessDenyResult();
        // A new request is built on BaseRequest and only the listed body fields are copied into
        // it. The caller's context comes from BaseRequest, and any other field sent in the body
        // does not reach the service.
        return BaseResult(_presentedLessonService.AddPresentedLesson(new AddPresentedLessonRequest(BaseRequest)
        {
            DepartmentId = request.DepartmentId,
            LessonGroup = request.LessonGroup,
            PresentedLessonTitle = request.PresentedLessonTitle,
            PresentedLessonCode = request.PresentedLessonCode,
            Hour = request.Hour,
            PlaceTitle = request.PlaceTitle,
            Description = request.Description,
            BeginDate = request.BeginDate,
            EndDate = request.EndDate,
            PassScore = request.PassScore,
            TermId = request.TermId,
            LessonId = request.LessonId,
            Licensor = request.Licensor
        }));
    }

    [HttpPost("UpdatePresentedLesson")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult UpdatePresentedLesson([FromBody] UpdatePresentedLessonRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.UpdatePresentedLesson))
            return AccessDenyResult();
        // Same copying as AddPresentedLesson, plus PresentedLessonId, which tells the service
        // which lesson to update. A field left out of this list is never passed on, even when the
        // client sends it.
        return BaseResult(_presentedLessonService.UpdatePresentedLesson(new UpdatePresentedLessonRequest(BaseRequest)
        {
            DepartmentId = request.DepartmentId,
            PresentedLessonId = request.PresentedLessonId,
            LessonGroup = request.LessonGroup,
            PresentedLessonTitle = request.PresentedLessonTitle,
            PresentedLessonCode = request.PresentedLessonCode,
            Hour = request.Hour,
            PlaceTitle = request.PlaceTitle,
            Description = request.Description,
            BeginDate = request.BeginDate,
            EndDate = request.EndDate,
            PassScore = request.PassScore,
            TermId = request.TermId,
            LessonId = request.LessonId,
            Licensor = request.Licensor
        }));
    }

    [HttpPost("DeletePresentedLesson")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult DeletePresentedLesson([FromBody] DeletePresentedLessonRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.DeletePresentedLesson))
            return AccessDenyResult();
        // Only PresentedLessonId is copied from the body. Everything else comes from BaseRequest.
        return BaseResult(_presentedLessonService.DeletePresentedLesson(new DeletePresentedLessonRequest(BaseRequest)
        {
            PresentedLessonId = request.PresentedLessonId
        }));
    }


    [HttpGet("GetPresentedLessonListForZendavex")]
    [ApiExplorerSettings(GroupName = "WelrinixApiForZendavex")]
    public IActionResult GetPresentedLessonListForZendavex([FromQuery] GetPresentedLessonListForZendavexRequest request)
    {
        // No HasAccess check runs here, and the query-bound request goes to the service as it was
        // bound, without BaseRequest. The two actions that follow work the same way.
        return BaseResult(_presentedLessonService.GetPresentedLessonListForZendavex(request));
    }


    [HttpGet("GetSelectedPresentedLessonListForZendavex")]
    [ApiExplorerSettings(GroupName = "WelrinixApiForZendavex")]
    public IActionResult GetSelectedPresentedLessonListForZendavex([FromQuery] GetSelectedPresentedLessonListForZendavexRequest request)
    {
        return BaseResult(_presentedLessonService.GetSelectedPresentedLessonListForZendavex(request));
    }


    [HttpGet("GetUserPresentedLessonListForZendavex")]
    [ApiExplorerSettings(GroupName = "WelrinixApiForZendavex")]
    public IActionResult GetUserPresentedLessonListForZendavex([FromQuery] GetUserPresentedLessonListForZendavexRequest request)
    {
        return BaseResult(_presentedLessonService.GetUserPresentedLessonListForZendavex(request));
    }

    [HttpGet("GetPresentedLessonTeacher")]
    [Anonymous]
    public IActionResult GetPresentedLessonTeacher(int presentedLessonId)
    {
        // Marked Anonymous and has no HasAccess call, so the lesson id goes straight to the
        // service with BaseRequest.
        return BaseResult(_presentedLessonService.GetPresentedLessonTeacher(new GetPresentedLessonTeacherRequest(BaseRequest)
        {
            PresentedLessonId = presentedLessonId
        }));
    }

    [HttpGet("GetPresentedLessonWorkbook")]
    public IActionResult GetPresentedLessonWorkbook([FromQuery] int presentedLessonId)
    {
        // The permission is checked against the lesson itself, with the lesson id as the entity
        // id, not against the branch.
        if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetWorkbook))
            return AccessDenyResult();
        return BaseResult(_presentedLessonService.GetPresentedLessonWorkbook(new GetPresentedLessonWorkbookRequest(BaseRequest)
        {
            PresentedLessonId = presentedLessonId,
        }));
    }

    [HttpGet("GetPresentedLessonInformation")]
    [Anonymous]
    public IActionResult GetPresentedLessonInformation([FromQuery] int presentedLessonId)
    {
        // Anonymous like GetPresentedLessonTeacher. It also adds the repository CDN URL from
        // cached definitions.
        return BaseResult(_presentedLessonService.GetPresentedLessonInformation(new GetPresentedLessonInformationRequest(BaseRequest)
        {
            PresentedLessonId = presentedLessonId,
            CdnUrl = GetCacheDefinition(DefinitionConstant.RepositoryCdnUrl)
        }));
    }

    [HttpGet("GetLearningPath")]
    public IActionResult GetLearningPath([FromQuery] int presentedLessonId)
    {
        // Checks the GetLearningPath permission on the specific lesson before asking the service
        // for the path.
        if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetLearningPath))
            return AccessDenyResult();
        return BaseResult(_presentedLessonService.GetLearningPath(new GetLearningPathRequest(BaseRequest)
        {
            PresentedLessonId = presentedLessonId
        }));
    }


    [HttpGet("GetSideBarLearningPath")]
    public IActionResult GetSideBarLearningPath([FromQuery] int presentedLessonId)
    {
        // Uses the same lesson-level GetLearningPath permission as GetLearningPath, so any caller
        // allowed one is allowed the other.
        if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.GetLearningPath))
            return AccessDenyResult();
        return BaseResult(_presentedLessonService.GetSideBarLearningPath(new GetSideBarLearningPathRequest(BaseRequest)
        {
            PresentedLessonId = presentedLessonId
        }));
    }

    [HttpGet("GetTakeCourseLearningPath")]
    [Anonymous]
    public IActionResult GetTakeCourseLearningPath([FromQuery] int presentedLessonId)
    {
        // Anonymous, so this version of the learning path is served without a permission check.
        return BaseResult(_presentedLessonService.GetTakeCourseLearningPath(new GetTakeCourseLearningPathRequest(BaseRequest)
        {
            PresentedLessonId = presentedLessonId
        }));
    }

    [HttpGet("GetPastPresentedLessonList")]
    public IActionResult GetPastPresentedLessonList([FromQuery] int pageNumber, string? search)
    {
        // Checked with the GetUserPresentedLesson operation, not GetUserPresentedLessonList. The
        // request shape and fixed page size of 12 match GetCurrentPresentedLessonList, and only
        // the service method differs.
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.GetUserPresentedLesson))
            return AccessDenyResult();
        var request = new GetUserPresentedLessonListServiceRequest(BaseRequest)
        {
            CdnUrl = GetCacheDefinition(DefinitionConstant.RepositoryCdnUrl),
            Search = search,
            PageSize = 12,
            PageNumber = pageNumber,
        };
        return BaseResult(_presentedLessonService.GetPastPresentedLessonList(request));
    }

    [HttpGet("GetPresentedLessonProgress")]
    public IActionResult GetPresentedLessonProgress([FromQuery] int presentedLessonId)
    {
        // Progress is gated by the ViewMini operation on the lesson itself.
        if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson, EOperation.ViewMini))
            return AccessDenyResult();
        return BaseResult(_presentedLessonService.GetPresentedLessonProgress(new GetPresentedLessonProgressRequest(BaseRequest)
        {
            PresentedLessonId = presentedLessonId
        }));
    }

    [HttpGet("GetPresentedLessonUserRoleList")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult GetPresentedLessonUserRoleList([FromQuery] int presentedLessonId)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.GetPresentedLessonRole))
            return AccessDenyResult();

        // A zero or negative id gets the same AccessDenyResult as a failed permission check, so a
        // caller cannot tell the two cases apart. For example, presentedLessonId 0 is denied
        // before the role service is called.
        if (presentedLessonId <= 0)
            return AccessDenyResult();

        // Role lookup goes to the generic role service, with the lesson id as the entity id under
        // EEntityType.PresentedLesson.
        return BaseResult(_userRoleService.GetUserRoleList(new GetUserRoleListRequest(BaseRequest)
        {
            EntityType = EEntityType.PresentedLesson,
            EntityId = presentedLessonId,
        }));
    }

    [HttpPost("AddUserToPresentedLesson")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult AddUserToPresentedLesson([FromBody] SetUserToPresentedLessonRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.AddPresentedLessonRole))
            return AccessDenyResult();

        // All three ids must be positive. For example, UserId 5, RoleId 0 and PresentedLessonId 7
        // is rejected, because RoleId is not above zero.
        if (request.PresentedLessonId <= 0 || request.UserId <= 0 || request.RoleId <= 0)
            return AccessDenyResult();

        // Only the three ids from the body are passed on, under the PresentedLesson entity type
        // and built on BaseRequest.
        return BaseResult(_userRoleService.AddUserRole(new SetUserRoleRequest(BaseRequest)
        {
            EntityType = EEntityType.PresentedLesson,
            EntityId = request.PresentedLessonId,
            UserId = request.UserId,
            RoleId = request.RoleId
        }));
    }

    [HttpPost("UpdateUserRoleToPresentedLesson")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult UpdateUserRoleToPresentedLesson([FromBody] SetUserToPresentedLessonRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.UpdatePresentedLessonRole))
            return AccessDenyResult();

        // Same positive-id rule as AddUserToPresentedLesson. The role service's UpdateUserRole is
        // called in place of AddUserRole.
        if (request.PresentedLessonId <= 0 || request.UserId <= 0 || request.RoleId <= 0)
            return AccessDenyResult();

        return BaseResult(_userRoleService.UpdateUserRole(new SetUserRoleRequest(BaseRequest)
        {
            EntityType = EEntityType.PresentedLesson,
            EntityId = request.PresentedLessonId,
            UserId = request.UserId,
            RoleId = request.RoleId
        }));
    }

    [HttpPost("DeleteUserFromPresentedLesson")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult DeleteUserFromPresentedLesson([FromBody] DeleteUserFromPresentedLessonRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.DeletePresentedLessonRole))
            return AccessDenyResult();

        // No role id is needed to remove a user, so only the lesson id and the user id must be
        // positive.
        if (request.PresentedLessonId <= 0 || request.UserId <= 0)
            return AccessDenyResult();

        return BaseResult(_userRoleService.DeleteUserRole(new DeleteUserRoleRequest(BaseRequest)
        {
            EntityType = EEntityType.PresentedLesson,
            EntityId = request.PresentedLessonId,
            UserId = request.UserId,
        }));
    }

    [HttpGet("GetContentRepositoryList")]
    public IActionResult GetContentRepositoryList([FromQuery] int pageNumber, int pageSize, string? search)
    {
        // Gated by whether the ContentRepository module is disabled for the branch, not by
        // HasAccess. Unlike the other lists, pageSize comes from the caller here.
        if (IsModuleDisabled(EModules.ContentRepository, BaseRequest.BranchId))
            return AccessDenyResult();

        var request = new GetContentRepositoryRequest(BaseRequest)
        {
            PageNumber = pageNumber,
            Search = search,
            PageSize = pageSize,
            CdnUrl = GetCacheDefinition(DefinitionConstant.RepositoryCdnUrl)
        };
        return BaseResult(_presentedLessonService.GetContentRepository(request));
    }

    [HttpPost("CreatePresentedLessons")]
    public IActionResult CreatePresentedLesson(CreatePresentedLessonRequest request)
    {
        // The batch create reuses the single-lesson AddPresentedLesson permission. Only Items is
        // copied onto a request built on BaseRequest.
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.AddPresentedLesson))
            return AccessDenyResult();
        return BaseResult(_presentedLessonService.CreatePresentedLesson(new CreatePresentedLessonRequest(BaseRequest)
        {
            Items = request.Items
        }));
    }

    [HttpPost("AddUserToPresentedLessons")]
    public IActionResult AddUserToPresentedLesson(AddUserToPresentedLessonRequest request)
    {
        // This overload is routed at "AddUserToPresentedLessons". It uses lesson codes and a list
        // of users and goes to the lesson service, while the route without the "s" goes to the
        // role service.
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.AddPresentedLessonRole))
            return AccessDenyResult();
        return BaseResult(_presentedLessonService.AddUserToPresentedLesson(new AddUserToPresentedLessonRequest(BaseRequest)
        {
            PresentedLessonCode = request.PresentedLessonCode,
            UserItems = request.UserItems,
        }));
    }

    [HttpPost("CheckActivityPresentedLesson")]
    public IActionResult CheckActivityPresentedLesson(CheckActivityPresentedLessonRequest request)
    {
        // The lesson id from the body is checked first and then used to build the service request,
        // so the check and the call refer to the same lesson.
        if (!HasAccess(request.PresentedLessonId, EEntityType.PresentedLesson, EOperation.GetLearningPath))
            return AccessDenyResult();
        return BaseResult(_presentedLessonService.CheckActivityPresentedLesson(new CheckActivityPresentedLessonRequest(BaseRequest, request.PresentedLessonId)));
    }

    [HttpPost("FetchObtainablePresentedLessonList")]
    [Anonymous]
    public IActionResult FetchObtainablePresentedLessonList(FetchObtainablePresentedLessonListRequest request)
    {
        // Anonymous. Only the paging, category, teacher and price filters are copied from the
        // body, and the CDN URL is added on the server.
        return BaseResult(_presentedLessonService.FetchObtainablePresentedLessonList(new FetchObtainablePresentedLessonListRequest(BaseRequest)
        {
            PageNumber = request.PageNumber,
            CategoryId = request.CategoryId,
            TeacherList = request.TeacherList,
            FromPrice = request.FromPrice,
            ToPrice = request.ToPrice,
            CdnUrl = GetCacheDefinition(DefinitionConstant.RepositoryCdnUrl),
        }));
    }

    [HttpGet("GetPresentedLessonUsersInfo")]
    public IActionResult GetPresentedLessonUsersInfo([FromQuery] string presentedLessonCode)
    {
        // Guarded by the same GetPresentedLessonRole permission as GetPresentedLessonUserRoleList,
        // but looks the lesson up by its code.
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.GetPresentedLessonRole))
            return AccessDenyResult();
        return BaseResult(_presentedLessonService.GetAllPresentedLessonUserInfo(new GetAllPresentedLessonUserInfoRequest(BaseRequest, presentedLessonCode)));
    }

    [HttpGet("GetPresentedLessonMinimalDetail")]
    public IActionResult GetPresentedLessonMinimalDetail([FromQuery] int presentedLessonId)
    {
        // No HasAccess or Anonymous attribute appears on this action. The id and the CDN URL go to
        // the service built on BaseRequest.
        return BaseResult(_presentedLessonService.GetPresentedLessonMinimalDetail(new GetPresentedLessonMinimalDetailRequest(BaseRequest)
        {
            PresentedLessonId = presentedLessonId,
            CdnUrl = GetCacheDefinition(DefinitionConstant.RepositoryCdnUrl)
        }));
    }

    [HttpGet("GetCategoryList")]
    [Anonymous]
    public IActionResult GetCategoryList()
    {
        return BaseResult(_presentedLessonService.GetCategoryList(BaseRequest));
    }

    [HttpPost("SearchPresentedLesson")]
    [Anonymous]
    public IActionResult SearchPresentedLesson(SearchPresentedLessonRequest request)
    {
        // The search text and the column name pass through SqlInjection.RemoveInjections before
        // they reach the service. The sort type and the page number are passed as sent.
        return BaseResult(_presentedLessonService.SearchPresentedLesson(
            new SearchPresentedLessonServiceRequest
            {
                SearchText = SqlInjection.RemoveInjections(request.SearchText),
                BranchId = BaseRequest.BranchId,
                Language = BaseRequest.Language,
                UserId = BaseRequest.CurrentUser?.UserId ?? 0,
                PageNumber = request.PageNumber,
                ColumnName = SqlInjection.RemoveInjections(request.ColumnName),
                SortType = request.SortType,
                CdnUrl = GetCacheDefinition(DefinitionConstant.RepositoryCdnUrl)
            }));
    }

    [HttpPost("FetchCartableActivities")]
    public IActionResult FetchCartableActivities([FromBody] CollectionHelper request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Portal, EOperation.FetchCartableActivities))
            return AccessDenyResult();
        // The whole bound CollectionHelper is passed through as the request's CollectionHelper
        // after the branch-level permission check.
        return BaseResult(_presentedLessonService.GetCartableActivities(
            new FetchCartableActivitiesRequest(BaseRequest)
            {
                CollectionHelper = request,
            }));
    }
}
