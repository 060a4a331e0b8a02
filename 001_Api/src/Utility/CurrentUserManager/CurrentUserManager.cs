/*
 * Builds the per-request BaseRequest from cookies, headers and connection data, and answers access
 * and module questions for it through IAccessLevelService. The BranchId, Token and Language
 * cookies supply the branch, user and language. A missing branch falls back to the configured
 * default branch, and a missing language falls back to Farsi. Access checks also pass the branch's
 * DepartmentId and ExternalDepartment settings, read through IBranchSetting.
 */
using System;
using Api.Utility.BranchSetting;
using Framework.Base;
using Framework.Cookie;
using Framework.Enums;
using Framework.Security;
using Framework.Setting;
using Microsoft.AspNetCore.Http;
using Service.AccessLevel;
using Service.AccessLevel.Request;
using Service.Common;
using Service.Setting.Setting;
using Service.Setting.Setting.Request;

namespace Api.Utility.CurrentUserManager
{
    public class CurrentUserManager : ICurrentUserManager
    {
        private readonly ICookieManager _cookieManager;
        private readonly ISettingService _settingService;
        private readonly IAccessLevelService _accessLevelService;
        private readonly IBranchSetting _branchSetting;

        public CurrentUserManager(ICookieManager cookieManager, ISettingService settingService,
            IAccessLevelService accessLevelService, IBranchSetting branchSetting)
        {
            _cookieManager = cookieManager;
            _settingService = settingService;
            _accessLevelService = accessLevelService;
            _branchSetting = branchSetting;
        }

        public BaseRequest SetBaseRequest(HttpContext context)
        {
            var baseRequest = new BaseRequest
            {
                BranchId = Convert.ToInt32(_cookieManager.Read("BranchId")),
                CurrentUser = new CurrentUserModel(),
                BrowserIp = context.Request.Headers["X-Browser-IP"].ToString(),
                Forwarded = context.Request.Headers["X-Forwarded-For"].ToString(),
                LocalIpAddress = context.Connection.LocalIpAddress.MapToIPv4().ToString(),
                RemoteIpAddress = context.Connection.RemoteIpAddress.MapToIPv4().ToString(),
                ProxyUserIp = context.Request.Headers["X-ProxyUser-Ip"],
                IdentityName = context.User.Identity.Name,
                UserAgent = context.Request.Headers["User-Agent"]
            };
            // A BranchId of 0 means no branch was chosen and falls back to DefaultBranchId;
            // Convert.ToInt32 also yields 0 for a null cookie value.
            baseRequest.BranchId = baseRequest.BranchId == 0 ? SandBoxManager.GetSettingInfo.DefaultBranchId : baseRequest.BranchId;

            var token = _cookieManager.Read("Token");

            // Replaces the placeholder CurrentUserModel with whatever Auth.FetchUser derives from
            // the Token cookie, and BaseApi treats a null result as not signed in.
            baseRequest.CurrentUser = Auth.FetchUser(token);

            var min = _cookieManager.Read("Language");
            // An empty Language cookie defaults to Farsi's integer value; otherwise a cookie of 1,
            // for example, becomes (ELanguage)1.
            if (string.IsNullOrEmpty(min))
                min = ((int) ELanguage.Farsi).ToString();
            baseRequest.Language = (ELanguage) Convert.ToInt32(min);

            return baseRequest;
        }

        public bool HasAccess(BaseRequest baseRequest, int entityId, EEntityType entityType, EOperation operation)
        {
            var currentUser = baseRequest.CurrentUser;
            // With no user the answer is false, and the access-level service is not called.
            if (currentUser == null)
                return false;
            // A missing DepartmentId setting reads as null, which Convert.ToInt32 turns into 0. A
            // missing ExternalDepartment becomes an empty string.
            var departmentId = Convert.ToInt32(_branchSetting.GetCacheDefinition(baseRequest, DefinitionConstant.DepartmentId));
            var externalDepartment = _branchSetting.GetCacheDefinition(baseRequest, DefinitionConstant.ExternalDepartment) ?? "";
            var resultValue = _accessLevelService.HasAccess(new HasAccessRequest(baseRequest, entityId, entityType, operation,departmentId,externalDepartment)
            {
                CurrentUser = currentUser,
                BranchId = baseRequest.BranchId
            });
            return resultValue;
        }

        public bool IsModuleDisabled(EModules module, int branchId)
        {
            return _accessLevelService.IsModuleDisabled(module, branchId);
        }
    }
}
