/*
 * Lets an outside system create users and presented lessons, add or remove users in a presented
 * lesson by username and lesson code, fetch a user's cartable activities, and sign that user in
 * through SSO. Each write action checks an LMS operation permission for the branch in BaseRequest.
 * It then builds a fresh service request from BaseRequest, copies the body fields it names, and
 * wraps the service reply in BaseResult. FetchIntegrationCartableActivities and SSO share state
 * through the cache. The fetch stores the activities with a new GUID token under a branch-and-user
 * key, and SSO writes the Token cookie only when it finds that entry with a matching token and
 * username, so the fetch must come first.
 */
using Framework.Base;
using Framework.Enums;
using Api.Base;
using Service.Membership.Account;
using Service.LMS.PresentedLesson;
using Service.Membership.UserRole;
using Service.Membership.User;
using Microsoft.AspNetCore.Mvc;
using Service.Membership.User.Request;
using Service.LMS.PresentedLesson.Request;
using Service.Membership.UserRole.Request;
using Framework.Utility;
using Framework.Helper;
using Framework.Cache;
using Service.LMS.PresentedLesson.Response;
using Service.Membership.Account.Response;
using Service.Membership.Account.Request;

namespace Api.Areas.Integration
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class IntegrationController : BaseApi
    {
        #region Field
        /// <summary>
        /// The services are supplied through the constructor and only read afterwards.
        /// </summary>
        private readonly IPresentedLessonService _presentedLessonService;
        private readonly IUserRoleService _userRoleService;
        private readonly IUserService _userService;
        private readonly IAccountService _accountService;
        #endregion

        #region Constructor
        public IntegrationController(IPresentedLessonService presentedLessonService, IUserRoleService userRoleService, IUserService userService, IAccountService accountService)
        {
            _presentedLessonService = presentedLessonService;
            _userRoleService = userRoleService;
            _userService = userService;
            _accountService = accountService;
        }
        #endregion


        [HttpPost("AddUser")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult IntegrationAddUser([FromBody] IntegrationAddUserRequest request)
        {
            // Permission is judged on the branch carried by BaseRequest, not on anything in the
            // body; a refusal returns before any service call.
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.AddUser))
            {
                return AccessDenyResult();
            }
            else
            {
                // The request is rebuilt from BaseRequest so the branch and caller context come
                // from this call, and only the listed body fields are copied. DepartmentId is
                // always taken from the cached IntegrationDepartmentId definition, so whatever
                // department the body carries is replaced.
                return BaseResult(_userService.IntegrationAddUser(new IntegrationAddUserRequest(BaseRequest)
                {
                    DepartmentId = GetCacheDefinition(DefinitionConstant.IntegrationDepartmentId).ConvertToInt32(),
                    RoleId = request.RoleId,
                    Username = request.Username,
                    Password = request.Password,
                    FirstName = request.FirstName,
                    LastName = request.LastName,
                    Email = request.Email,
                    IsActive = request.IsActive
                }));
            }
        }
        [HttpPost("AddPresentedLesson")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult IntegrationAddPresentedLesson([FromBody] IntegrationAddPresentedLessonRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.AddPresentedLesson))
            {
                return AccessDenyResult();
            }
            else
            {
                // A DepartmentId of 0 falls back to the cached IntegrationDepartmentId definition;
                // any other value is kept. For example, a body with 0 uses the configured
                // department, while 12 is passed on as 12.
                return BaseResult(_presentedLessonService.IntegrationAddPresentedLesson(new IntegrationAddPresentedLessonRequest(BaseRequest)
                {
                    DepartmentId = request.DepartmentId == 0 ?
                                   GetCacheDefinition(DefinitionConstant.IntegrationDepartmentId).ConvertToInt32()
                                   : request.DepartmentId,
                    PresentedLessonTitle = request.PresentedLessonTitle,
                    PresentedLessonCode = request.PresentedLessonCode,
                    TermId = request.TermId,
                    PassScore = request.PassScore
                }));
            }
        }

        [HttpPost("AddUserToPresentedLesson")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult IntegrationAddUserToPresentedLesson([FromBody] IntegrationAddUserToPresentedLessonRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.AddUserToPresentedLesson))
            {
                return AccessDenyResult();
            }
            else
            {
                // The user and the lesson are named by username and lesson code rather than by
                // ids; RoleId is passed through unchanged.
                return BaseResult(_userRoleService.IntegrationAddUserToPresentedLesson(new IntegrationAddUserToPresentedLessonRequest(BaseRequest)
                {
                    Username = request.Username,
                    PresentedLessonCode = request.PresentedLessonCode,
                    RoleId = request.RoleId
                }));
            }
        }

        [HttpPost("RemoveUserFromPresentedLesson")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult RemoveUserFromPresentedLesson([FromBody] RemoveUserFromPresentedLessonRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.RemoveUserFromPresentedLesson))
            {
                return AccessDenyResult();
            }
            else
            {
                // Removal needs only the username and the lesson code; no role is sent.
                return BaseResult(_userRoleService.RemoveUserFromPresentedLesson(new RemoveUserFromPresentedLessonRequest(BaseRequest)
                {
                    Username = request.Username,
                    PresentedLessonCode = request.PresentedLessonCode
                }));
            }
        }

        [HttpPost("FetchIntegrationCartableActivities")]
        public IActionResult FetchIntegrationCartableActivities([FromBody] CollectionHelper request)
        {
            // The user id is resolved from the body's UserName within the caller's branch before
            // the permission check. It feeds both the cache key and the service request.
            int userId = _userService.GetUserId(request.UserName, BaseRequest.BranchId);
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.FetchCartableActivities))
            {
                return AccessDenyResult();
            }
            // The key combines branch and user id, so SSO can rebuild it from the username alone.
            // SSO formats the same CacheKey template, so both must use the same arguments in the
            // same order.
            string key = string.Format(CacheKey.GetIntegrationCartableActivities, BaseRequest.BranchId, userId);

            GetIntegrationWeeklyActivitiesRespose result = _presentedLessonService.GetIntegrationCartableActivities(new FetchCartableActivitiesRequest(BaseRequest)
            {
                CollectionHelper = request,
                UserId = userId
            });
            // Each fetch stamps a new GUID, so a later fetch overwrites the cached token and SSO
            // accepts only the latest one.
            result.UserToken = Guid.NewGuid();
            result.UserName = request.UserName;
            // The result, token included, is cached under the key with a lifetime argument of
            // 1800. The same object is returned to the caller, which is how the caller learns the
            // token to pass to SSO.
            CacheManager.Write(key, result, 1800);
            return BaseResult(result);
        }
        [HttpGet("SSO")]
        [AnonymousAttribute]
        public IActionResult SSO(string username, string token, string link)
        {
            // The reply starts as success and is switched to LOGIN_FAIL if the cached check below
            // does not match.
            SSOResponse ssoResponse = new SSOResponse() { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.OPERLAY_SUCCESS) };
            // This action is anonymous, but it still uses BaseRequest.BranchId to resolve the user
            // and rebuild the key that FetchIntegrationCartableActivities wrote.
            int userId = _userService.GetUserId(username,BaseRequest.BranchId);
            string key = string.Format(CacheKey.GetIntegrationCartableActivities, BaseRequest.BranchId, userId);
            GetIntegrationWeeklyActivitiesRespose cartableActivitirs = CacheManager.Read<GetIntegrationWeeklyActivitiesRespose>(key);
            // Login fails when nothing is cached under the key or when the token or username
            // differ. Nothing is cached if no fetch was made or the cache was cleared, for example
            // by TakeCourse. The token is compared to Guid.ToString(), which gives the lowercase
            // hyphenated form, so the caller must send it exactly that way.
            if (cartableActivitirs == null||(cartableActivitirs.UserToken.ToString()!=token||cartableActivitirs.UserName!=username))
            {
                ssoResponse.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.LOGIN_FAIL);
                return BaseResult(ssoResponse);
            }
            
            // LoginSSO receives only the username and branch; the cached token match above is the
            // only check made before it.
            LoginResponse loginResponse = _accountService.LoginSSO(new LoginByTokenRequest()
            {
                Username = username,
                BranchId = BaseRequest.BranchId
            });
            // The login token goes into an HttpOnly, SameSite=Strict cookie; a null token is
            // written as an empty value.
            CookieManager.Write(new Framework.Cookie.Request.CookieWriteRequest
            {
                Key = "Token",
                Value = loginResponse.Token ?? "",
                IsHttpOnly = true,
                SameSiteMode = Microsoft.AspNetCore.Http.SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.Natural
            });
            // The link is echoed back unchanged for the client to follow once the cookie is set.
            ssoResponse.Link = link;
            return BaseResult(ssoResponse);
        }
    }
}
