/*
 * Exposes user management and profile endpoints on top of the user service. Most actions first
 * call HasAccess for the current branch with the User entity and an operation for that action.
 * They then copy the body into a service request built from BaseRequest, often adding settings
 * read through GetCacheDefinition such as required-field flags, validation regexes or the CDN
 * path. The profile-picture actions also work with an FTP server whose host and credentials come
 * from the same settings, keeping the remote file and the stored image name in step. A password
 * change that succeeds locally is then sent to an external provider through
 * ArasUpdatePasswordByUsername.
 */
using Api.Attribute;
using Framework;
using Framework.Base;
using Framework.Cookie;
using Framework.Enums;
using Framework.FTP;
using Framework.FTP.Request;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Security.Application;
using Service.Membership.User;
using Service.Membership.User.Request;
using System;
using System.IO;
namespace Api.Areas.Membership;
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class UserController : BaseApi
{
    private readonly IUserService _userService;
    public UserController(IUserService userService)
    {
        _userService = userService;
    }
    [HttpGet("GetUserList")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult GetUserList([FromQuery] string userName)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.GetUserList))
            return AccessDenyResult();

        // The query value is the only caller input; branch and user context come from BaseRequest.
        GetUserListRequest request = new GetUserListRequest(BaseRequest)
        {
            UserName = userName,
        };

        return BaseResult(_userService.GetUserList(request));
    }
    [HttpPost("AddUser")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult AddUser([FromBody] AddUserRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.AddUser))
            return AccessDenyResult();

        // The required-field flags and the regexes are read from cached settings on each call.
        // Convert.ToBoolean accepts true or false in any case, gives false for null, and throws
        // FormatException for any other text, including an empty string.
        AddUserServiceRequest serviceRequest = new AddUserServiceRequest(BaseRequest)
        {
            DepartmentIdList = request.DepartmentIdList,
            RoleId = request.RoleId,
            Username = request.Username,
            Password = request.Password,
            Email = request.Email,
            SecurityQuestion = request.SecurityQuestion,
            Answer = request.Answer,
            IsLockedOut = request.IsLockedOut,
            IsActive = request.IsActive,
            FirstNameList = request.FirstNameList,
            LastNameList = request.LastNameList,
            PassportNumber = request.PassportNumber,
            Gender = request.Gender,
            Mobile = request.Mobile,
            Code = request.Code,
            NationalCode = request.NationalCode,
            IdentificationNumber = request.IdentificationNumber,
            FatherName = request.FatherName,
            BirthDate = request.BirthDate,
            ChangePasswordAfterLogin = request.ChangePasswordAfterLogin,
            IsUsernameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IS_USERNAME_REQUIRED_PATH)),
            IsFirstNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IS_FIRST_NAME_PATH)),
            IsLastNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IS_LAST_NAME_PATH)),
            IsPassportNumberRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IS_PASSPORT_NUMBER_PATH)),
            IsEmailRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IS_EMAIL_REQUIRED_PATH)),
            RegexUserName = GetCacheDefinition(DefinitionConstant.REGEX_USERNAME_PATH),
            RegexPassword = GetCacheDefinition(DefinitionConstant.REGEX_PASSWORD_PATH),
        };

        return BaseResult(_userService.AddUser(serviceRequest));
    }
    [HttpPost("UpdateUser")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult UpdateUser([FromBody] UpdateUserRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.UpdateUser))
            return AccessDenyResult();

        // This copies the same profile fields as AddUser plus UserId. It carries no Username,
        // Password, IsUsernameRequired or regex values, so none of these reach the service from
        // this endpoint.
        UpdateUserServiceRequest serviceRequest = new UpdateUserServiceRequest(BaseRequest)
        {
            DepartmentIdList = request.DepartmentIdList,
            UserId = request.UserId,
            RoleId = request.RoleId,
            Email = request.Email,
            SecurityQuestion = request.SecurityQuestion,
            Answer = request.Answer,
            IsLockedOut = request.IsLockedOut,
            IsActive = request.IsActive,
            FirstNameList = request.FirstNameList,
            LastNameList = request.LastNameList,
            PassportNumber = request.PassportNumber,
            Gender = request.Gender,
            Mobile = request.Mobile,
            Code = request.Code,
            NationalCode = request.NationalCode,
            IdentificationNumber = request.IdentificationNumber,
            FatherName = request.FatherName,
            BirthDate = request.BirthDate,
            IsFirstNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IS_FIRST_NAME_PATH)),
            IsLastNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IS_LAST_NAME_PATH)),
            IsPassportNumberRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IS_PASSPORT_NUMBER_PATH)),
            IsEmailRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IS_EMAIL_REQUIRED_PATH)),
        };

        return BaseResult(_userService.UpdateUser(serviceRequest));
    }
    [HttpPost("DeleteUser")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult DeleteUser([FromBody] DeleteUserRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.DeleteUser))
            return AccessDenyResult();

        // The bound body is rebuilt from BaseRequest, so UserId is the only value taken from the
        // client.
        DeleteUserRequest serviceRequest = new DeleteUserRequest(BaseRequest)
        {
            UserId = request.UserId,
        };

        return BaseResult(_userService.DeleteUser(serviceRequest));
    }
    [HttpGet("GetUserProfile")]
    public IActionResult GetUserProfile()
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.UserProfile))
            return AccessDenyResult();

        // CdnUrl is handed to the service with the context. The same setting is also read for the
        // information and other-user profile requests.
        GetUserProfileRequest request = new GetUserProfileRequest(BaseRequest)
        {
            CdnUrl = GetCacheDefinition(DefinitionConstant.CDN_PATH),
        };
        return BaseResult(_userService.GetUserProfile(request));
    }
    [HttpGet("GetUserProfileDetail")]
    public IActionResult GetUserProfileDetail()
    {
        // The profile, profile detail, education statistics and information reads all check the
        // same UserProfile operation, so one grant opens all four.
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.UserProfile))
            return AccessDenyResult();

        GetUserProfileDetailRequest request = new GetUserProfileDetailRequest(BaseRequest)
        {
            CdnUrl = GetCacheDefinition(DefinitionConstant.CDN_PATH),
        };

        return BaseResult(_userService.GetUserProfileDetail(request));
    }
    [HttpGet("GetUserEducationStatistics")]
    public IActionResult GetUserEducationStatistics()
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.UserProfile))
            return AccessDenyResult();

        return BaseResult(_userService.GetUserEducationStatistics(BaseRequest));
    }
    [HttpGet("GetUserInformation")]
    public IActionResult GetUserInformation()
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.UserProfile))
            return AccessDenyResult();

        GetUserInformationRequest request = new GetUserInformationRequest(BaseRequest)
        {
            CdnUrl = GetCacheDefinition(DefinitionConstant.CDN_PATH)
        };
        return BaseResult(_userService.GetUserInformation(request));
    }
    [HttpPost("UpdateUserInformation")]
    public IActionResult UpdateUserInformation([FromBody] Service.Membership.User.Dto.UserInformationDto request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.UpdateUserProfile))
            return AccessDenyResult();

        // Every flag here falls back to the string false when its setting is null or empty. For
        // example, an empty mobile setting gives IsMobileRequired = false, where Convert.ToBoolean
        // of an empty string would throw. Each setting is read twice, once for the test and once
        // for the value, and any other non-boolean text still throws.
        UpdateUserInformationRequest serviceRequest = new UpdateUserInformationRequest(BaseRequest)
        {
            UserInformation = request,
            IsPassportNumberRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_PASSPORT_NUMBER_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_PASSPORT_NUMBER_PATH) : "false"),
            IsEmailRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_EMAIL_REQUIRED_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_EMAIL_REQUIRED_PATH) : "false"),
            IsPersianFirstNameRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_FIRST_NAME_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_FIRST_NAME_PATH) : "false"),
            IsPersianLastNameRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_LAST_NAME_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_LAST_NAME_PATH) : "false"),
            IsEnglishFirstNameRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_ENGLISH_FIRST_NAME_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_ENGLISH_FIRST_NAME_PATH) : "false"),
            IsEnglishLastNameRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_ENGLISH_LAST_NAME_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_ENGLISH_LAST_NAME_PATH) : "false"),
            IsIdentificationNumberRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_IDENITIFICATION_NUMBER_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_IDENITIFICATION_NUMBER_PATH) : "false"),
            IsBirthDateRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_BIRTHDATE_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_BIRTHDATE_PATH) : "false"),
            IsMobileRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_MOBILE_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_MOBILE_PATH) : "false"),
            IsNationalCodeRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_NATIONAL_CODE_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_NATIONAL_CODE_PATH) : "false"),
            IsCodeRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_CODE_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_CODE_PATH) : "false"),
            IsGenderRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_GENDER_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_GENDER_PATH) : "false"),
            IsFatherNameRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_FATHER_NAME_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_FATHER_NAME_PATH) : "false"),
            IsDisplayNameRequired = Convert.ToBoolean(!string.IsNullOrEmpty(GetCacheDefinition(DefinitionConstant.IS_DISPLAY_NAME_PATH)) ? GetCacheDefinition(DefinitionConstant.IS_DISPLAY_NAME_PATH) : "false"),
        };

        return BaseResult(_userService.UpdateUserInformation(serviceRequest));
    }
    [HttpPost("UploadProfilePicture")]
    public IActionResult UploadProfilePicture([FromForm] FileUploadRequest request)
    {
        // A missing file or an empty file name is rejected with an Error message before the access
        // check or any FTP work.
        if (request.File == null || string.IsNullOrEmpty(request.File.FileName))
        {
            return BaseResult(new Framework.Base.BaseResponse() { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Error) });
        }
        string fileExtension = Path.GetExtension(request.File.FileName);
        // The extension is compared in lower case against the six listed image types. Photo.JPG
        // passes as .jpg, while report.pdf or a name with no extension gets an Error message.
        if (string.IsNullOrWhiteSpace(fileExtension) || Array.IndexOf(new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".webp" }, fileExtension.ToLowerInvariant()) < 0)
        {
            return BaseResult(new Framework.Base.BaseResponse() { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Error) });
        }

        // Because validation runs first, a bad file from a caller without access gets the Error
        // message rather than the deny result.
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.UpdateUserProfile))
            return AccessDenyResult();

        // A new FTP client is created for each request from the cached host, user name and
        // password settings.
        FtpManager ftpManager = new FtpManager(GetCacheDefinition(DefinitionConstant.UWAMP_DESKTOP_HOST_PATH), GetCacheDefinition(DefinitionConstant.UWAMP_DESKTOP_USERNAME_PATH), GetCacheDefinition(DefinitionConstant.UWAMP_DESKTOP_PASSWORD_PATH));
        // The old image is removed before anything is uploaded. If that delete fails, the action
        // stops with OperationFailed, and neither the upload nor the user record update happens.
        string oldUserImageUrl = _userService.GetUserImageUrl(BaseRequest.CurrentUser);
        if (!string.IsNullOrEmpty(oldUserImageUrl))
        {
            if (!ftpManager.DeleteFile(BaseRequest.BranchId, oldUserImageUrl))
            {
                BaseResponse baseResponse = new BaseResponse();
                baseResponse.MessageResponse = MessageResponse.FindMessage(EBaseMessageStatusCode.OperationFailed);
                return BaseResult(baseResponse);
            }
        }
        // A fresh GUID plus the original extension gives the remote name. Path.GetExtension keeps
        // the case, so avatar.PNG becomes a GUID followed by .PNG.
        string imageName = Guid.NewGuid() + Path.GetExtension(request.File.FileName);

        // The upload gets the file stream, the branch id and the new name. Any status other than
        // Success returns OperationFailed with the stored name left as it was, but by then the old
        // remote file has already been deleted.
        var result = ftpManager.UploadFile(request.File.OpenReadStream(), BaseRequest.BranchId, imageName);
        if (result != FluentFTP.FtpStatus.Success)
        {
            BaseResponse baseResponse = new BaseResponse();
            baseResponse.MessageResponse = MessageResponse.FindMessage(EBaseMessageStatusCode.OperationFailed);
            return BaseResult(baseResponse);
        }
        // The new name reaches the user record only after the upload reports Success.
        var response = _userService.UpdateUserImageUrl(new UpdateUserImageUrlRequest(BaseRequest)
        {
            Image = imageName,
        });
        return BaseResult(response);
    }
    [HttpPost("DeleteUserImage")]
    public IActionResult DeleteUserImage()
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.UpdateUserProfile))
            return AccessDenyResult();

        FtpManager ftpManager = new FtpManager(GetCacheDefinition(DefinitionConstant.UWAMP_DESKTOP_HOST_PATH), GetCacheDefinition(DefinitionConstant.UWAMP_DESKTOP_USERNAME_PATH), GetCacheDefinition(DefinitionConstant.UWAMP_DESKTOP_PASSWORD_PATH));
        string oldUserImageUrl = _userService.GetUserImageUrl(BaseRequest.CurrentUser);
        
        // With no stored image there is nothing to remove, so the action reports Success without
        // deleting a file or changing the user record.
        if (string.IsNullOrEmpty(oldUserImageUrl))
        {
            BaseResponse baseResponse = new BaseResponse();
            baseResponse.MessageResponse = MessageResponse.FindMessage(EBaseMessageStatusCode.Success);
            return BaseResult(baseResponse);
        }
        if (!string.IsNullOrEmpty(oldUserImageUrl))
        {
            if (!ftpManager.DeleteFile(BaseRequest.BranchId, oldUserImageUrl))
            {
                BaseResponse baseResponse = new BaseResponse();
                baseResponse.MessageResponse = MessageResponse.FindMessage(EBaseMessageStatusCode.OperationFailed);
                return BaseResult(baseResponse);
            }
        }
       
        // The stored image name is cleared only after the remote file has been deleted.
        var response = _userService.DeleteUserImageUrl(new UpdateUserImageUrlRequest(BaseRequest));
        return BaseResult(response);
    }
    [HttpPost("ChangePassword")]
    public IActionResult ChangePassword([FromBody] ResetPasswordRequest request)
    {
        // This action has no HasAccess check. The service receives the old, new and confirm values
        // together with the cached password regex.
        var serviceResponse = _userService.ChangePassword(new ResetPasswordRequest(BaseRequest)
        {
            Password = request.Password,
            OldPassword = request.OldPassword,
            RegexPassword = GetCacheDefinition(DefinitionConstant.REGEX_PASSWORD_PATH),
            ConfirmPassword = request.ConfirmPassword
        });

        // The external provider is called only when the local change succeeded. Its status code is
        // discarded, so the response is always the local service result.
        if (serviceResponse.MessageResponse.Success)
        {
            ArasUpdatePasswordByUsername(BaseRequest.CurrentUser.UserName, request.Password, BaseRequest.BranchId);
        }
        return BaseResult(serviceResponse);
    }
    /// <summary>
    /// Builds a provider from the cached connection setting, using an empty string when the setting
    /// is null, the fixed argument 2 and the branch id, then sends the user name and new password.
    /// A null result maps to ArasRequestException; otherwise the provider's own status code is
    /// returned.
    /// </summary>
    private Caldabex.LMS.Framework.Aras.Enum.ArasStatusCode ArasUpdatePasswordByUsername(string username, string password, int branchId)
    {
        string url = GetCacheDefinition(DefinitionConstant.CONNECTION_STRING_ARAS_PATH) ?? "";
        Caldabex.LMS.Framework.Aras.ArasProvider provider = new Caldabex.LMS.Framework.Aras.ArasProvider(url, 2, branchId);
        var result = provider.UpdatePasswordByUsername(new Caldabex.LMS.Framework.Aras.Request.ArasUpdatePasswordRequest()
        {
            UserName = username,
            Password = password,
            BranchId = branchId
        });
        return result?.StatusCode ?? Caldabex.LMS.Framework.Aras.Enum.ArasStatusCode.ArasRequestException;
    }
    /// <summary>
    /// This action is marked Anonymous and makes no HasAccess check; the service gets the request
    /// context as it is.
    /// </summary>
    [HttpGet("GetTeacherList")]
    [Anonymous]
    public IActionResult GetTeacherList()
    {
        return BaseResult(_userService.GetTeacherList(BaseRequest));
    }
    [HttpPost("UpdateBiography")]
    public IActionResult UpdateBiography([FromBody] UpdateBiographyRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.UpdateUserProfile))
            return AccessDenyResult();

        // Biography is the only value taken from the body; the user it applies to comes from
        // BaseRequest.
        return BaseResult(_userService.UpdateBiography(new UpdateBiographyRequest(BaseRequest)
        {
            Biography = request.Biography
        }));
    }
    [HttpGet("GetOtherUserProfile")]
    public IActionResult GetOtherUserProfile([FromQuery] int? userId)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.User, EOperation.GetOtherUserProfile))
            return AccessDenyResult();

        // The userId query value is optional and reaches the service as null when it is left out.
        // It is sent together with the CDN setting.
        var request = new GetOtherUserProfileRequest(BaseRequest)
        {
            UserId = userId,
            CdnUrl = GetCacheDefinition(DefinitionConstant.CDN_PATH)
        };

        return BaseResult(_userService.GetOtherUserProfile(request));
    }
}
