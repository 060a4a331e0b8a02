/*
 * Edits data already in the LMS: it lists a presented lesson's user roles, updates lessons and
 * users, changes a user's password and sets active flags on users and lessons. Every action first
 * checks an LMS operation permission for the branch in BaseRequest and returns AccessDenyResult on
 * refusal. Otherwise it builds a new request from BaseRequest and copies only the body fields it
 * names. It passes that request to the presented-lesson, user-role or user service and wraps the
 * reply in BaseResult. Nothing is kept between calls beyond the injected services.
 */
using Framework;
using Framework.Base;
using Framework.Enums;
using Api.Base;
using Service.Membership.UserRole;
using Microsoft.AspNetCore.Mvc;
using Service.Membership.UserRole.Request;
using Service.LMS.PresentedLesson;
using Service.Membership.User;
using Microsoft.Security.Application;
using Service.LMS.PresentedLesson.Request;
using Service.Membership.User.Request;

namespace Api.Areas.Jam
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class JamController : BaseApi
    {
        #region Field
        private readonly IPresentedLessonService _presentedLessonService;
        private readonly IUserRoleService _userRoleService;
        private readonly IUserService _userService;
        #endregion

        #region Constructor
        public JamController(IPresentedLessonService presentedLessonService, IUserRoleService userRoleService, IUserService userService)
        {
            _presentedLessonService = presentedLessonService;
            _userRoleService = userRoleService;
            _userService = userService;
        }
        #endregion

        [HttpGet("GetPresentedLessonUserRoleList")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult GetPresentedLessonUserRoleList([FromQuery]string presentedLessonCode, string? userName)
        {

            // Listing is gated by the GetComplianceUserReport operation.
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.GetComplianceUserReport))
            {
                return AccessDenyResult();
            }
            else
            {
                // A null or empty code is refused with BAD_REQUEST before any service call; a code
                // made only of spaces passes this check. userName is optional and is passed on as
                // given, null included.
                if (presentedLessonCode == null || presentedLessonCode == "")
                {
                    return BaseResult(new d<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.BAD_REQUEST)));
                }
                else
                {
                    // The request carries both the lesson code and the optional user name; any
                    // filtering by them is up to JamGetUserRoleList.
                    return BaseResult(_userRoleService.JamGetUserRoleList(new JamGetUserRoleListRequest(BaseRequest)
                    {
                        UserName = userName,
                        PresentedLessonCode = presentedLessonCode
                    }));
                }
            }
        }

        [HttpPost("UpdatePresentedLesson")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult UpdatePresentedLesson([FromBody] UpdateJamPresentedLessonRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.EditPresentedLesson))
            {
                return AccessDenyResult();
            }
            else
            {
                // Here the lesson is addressed by PresentedLessonCode, unlike
                // UpdatePresentedLessonById. Only the listed fields are copied, so any other body
                // field is dropped.
                return BaseResult(_presentedLessonService.UpdateJamPresentedLesson(new UpdateJamPresentedLessonRequest(BaseRequest)
                {
                    LessonGroup =request.LessonGroup,
                    PresentedLessonTitle = request.PresentedLessonTitle,
                    PresentedLessonCode = request.PresentedLessonCode,
                    Hour = request.Hour,
                    PlaceTitle = request.PlaceTitle,
                    Description = request.Description,
                    BeginDate = request.BeginDate,
                    EndDate = request.EndDate,
                    PassScore = request.PassScore,
                    Licensor = request.Licensor,
                }));
            }
        }

        [HttpPost("UpdateUser")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult UpdateUser([FromBody] UpdateJamUserRequest request)
        {
            // The EditUser operation also gates UpdateUserPassword and ChangeUserActiveStatus, so
            // one grant covers all three.
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.EditUser))
            {
                return AccessDenyResult();
            }
            else
            {
                // The user is identified by UserId, and UserName is sent alongside as a field
                // value.
                return BaseResult(_userService.UpdateJamUser(new UpdateJamUserRequest(BaseRequest)
                {
                    UserId = request.UserId,
                    FirstName = request.FirstName,
                    LastName = request.LastName,
                    UserName = request.UserName
                }));
            }
        }

        [HttpPost("UpdateUserPassword")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult UpdateUserPassword([FromBody] UpdateUserPasswordRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.EditUser))
            {
                return AccessDenyResult();
            }
            else
            {
                // The password rule is read from the cached REGEX_CONSTRAINTS_PASSWORD definition
                // on every call, so changing that definition changes the rule without touching
                // this code. The user is named by UserName, not by an id.
                return BaseResult(_userService.UpdateUserPassword(new UpdateUserPasswordRequest(BaseRequest)
                {
                    UserName = request.UserName,
                    Password = request.Password,
                    RegexPassword = GetCacheDefinition(DefinitionConstant.REGEX_CONSTRAINTS_PASSWORD)
                }));
            }
        }

        [HttpPost("UpdatePresentedLessonById")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult UpdatePresentedLessonById([FromBody] UpdatePresentedLessonByIdRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.EditPresentedLesson))
            {
                return AccessDenyResult();
            }
            else
            {
                // The lesson is addressed by PresentedLessonId, with title, code and pass score
                // sent as values.
                return BaseResult(_presentedLessonService.UpdatePresentedLessonById(new UpdatePresentedLessonByIdRequest(BaseRequest)
                {
                    PresentedLessonTitle = request.PresentedLessonTitle,
                    PresentedLessonCode = request.PresentedLessonCode,
                    PresentedLessonId = request.PresentedLessonId,
                    PassScore = request.PassScore
                }));
            }
        }

        [HttpPost("ChangeUserActiveStatus")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult ChangeUserActiveStatus([FromBody] ChangeUserActiveStatusRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.EditUser))
            {
                return AccessDenyResult();
            }
            else
            {
                // Only UserId and the body's IsActive value are sent, as given.
                return BaseResult(_userService.ChangeUserActiveStatus(new ChangeUserActiveStatusRequest(BaseRequest)
                {
                    UserId = request.UserId,
                    IsActive = request.IsActive
                }));
            }
        }

        [HttpPost("ChangePresentedLessonActiveStatus")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult ChangePresentedLessonActiveStatus([FromBody] ChangePresentedLessonActiveStatusRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.EditPresentedLesson))
            {
                return AccessDenyResult();
            }
            else
            {
                // Only PresentedLessonId and the body's IsActive value are sent; the
                // EditPresentedLesson operation gates this just as it gates the two update
                // actions.
                return BaseResult(_presentedLessonService.ChangePresentedLessonActiveStatus(new ChangePresentedLessonActiveStatusRequest(BaseRequest)
                {
                    PresentedLessonId = request.PresentedLessonId,
                    IsActive = request.IsActive
                }));
            }
        }
    }
}
