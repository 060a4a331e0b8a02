/*
 * Serves the HTTP endpoints for signing in and out, registering, recovering passwords, issuing
 * captchas and reporting sign-in settings. Most sign-in endpoints follow the same path. They fill
 * in the branch from BaseRequest when the body leaves it at zero. They read their settings from
 * the branch's cached definitions, or from the sandbox settings when sandbox mode is on and the
 * sandbox file exists. They hand the credentials to IAccountService, and when the reply has a
 * positive user id and a token they write the Token, BranchId and Language cookies and queue an
 * activity log through Rabbit. GetCaptcha stores the captcha answer under a cache key built from
 * branch and captcha id, and Login, Register and RecoveryPassword rebuild that same key to check
 * it. Password Login and ChangePassword also call an external provider that is built per call from
 * the ArasUrl definition.
 */
using Api.Filters;
using Framework.Base;
using Framework.Enums;
using Framework.Log;
using Framework.SemanticConvention;
using Framework.Utility;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Security.Application;
using Newtonsoft.Json.Linq;
using Service.Membership.Account;
using Service.Membership.Account.Request;
using Service.Membership.Account.Response;
using Service.Membership.Menu;
using Service.Membership.User;
using Service.Membership.User.Request;
using Service.Membership.User.Response;
using System;
using System.Linq;
using System.Threading;
using System.Web;
using SameSiteMode = Microsoft.AspNetCore.Http.SameSiteMode;

namespace Api.Areas.Membership
{
    /// <summary>
    /// Routes resolve to /api/Account/ plus each action's template. The "UI" group applies to every
    /// action except Login and Logout, which set their own group.
    /// </summary>
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class AccountController : BaseApi
    {
        #region Properties
        /// <summary>
        /// Handles local credential checks, token logins, the single-sign-on exchanges and the
        /// password recovery and change steps.
        /// </summary>
        private readonly IAccountService _accountService;
        /// <summary>
        /// Register uses it to create the account. CheckCompleteInformation uses it to test the
        /// profile against the required-field definitions, and CheckLoginUser uses it for the
        /// user's image path.
        /// </summary>
        private readonly IUserService _userService;
        /// <summary>
        /// Queried after a successful password Login to decide whether the LoginSystem points are
        /// awarded.
        /// </summary>
        private readonly Service.Gamification.Point.IGamificationService _gamificationService;
        /// <summary>
        /// Only GetCaptcha uses it, to render the image bytes for a generated answer.
        /// </summary>
        private readonly Framework.Captcha.ICaptchaRepository _captchaRepository;
        /// <summary>
        /// Holds captcha answers between GetCaptcha and the Login, Register and RecoveryPassword
        /// checks. Logout clears its keys through the inherited CacheManager member instead.
        /// </summary>
        private readonly Framework.Cache.ICacheManager _cacheManager;
        #endregion

        /// <summary>
        /// All five dependencies are injected and only stored here. No other state is set.
        /// </summary>
        public AccountController(IAccountService accountService,
                                 IUserService userService,
                                 Framework.Captcha.ICaptchaRepository captchaRepository,
                                 Framework.Cache.ICacheManager cacheManager,
                                 Service.Gamification.Point.IGamificationService gamificationService  )
        {
            _accountService = accountService;
            _userService = userService;
            _gamificationService = gamificationService;
            _captchaRepository = captchaRepository;
            _cacheManager = cacheManager;

        }
        #region Capcha
        /// <summary>
        /// Get Captcha image 
        /// </summary>
        [HttpGet("GetCaptcha")]
        [Anonymous]
        public IActionResult GetCaptcha([FromQuery] Guid id)
        {
            // Generates the answer the user must type back, with 6 passed as its maximum size. The
            // answer leaves the server only as drawn text in the image.
            var uniqueKey = Framework.Captcha.CaptchaExtension.GetUniqueKey(maxSize: 6);

            // Default drawing options apply unless the high-security setting below overrides them.
            var opt = new Framework.Captcha.CaptchaOptions();

            // HighSecurity is read from the SandBoxManager settings, not from the branch
            // definitions that GetCacheDefinition reads.
            var highSecurity = Convert.ToBoolean(Framework.Setting.SandBoxManager.GetSettingInfo.HighSecurity);
            if (highSecurity)
            {
                // In high-security mode the options are overridden with 6 drawn lines, a noise
                // rate of 800 and three background colours.
                opt.DrawLines = 6;
                opt.NoiseRate = 800;
                opt.BackgroundColor = new SixLabors.ImageSharp.Color[] { SixLabors.ImageSharp.Color.Blue, SixLabors.ImageSharp.Color.Green, SixLabors.ImageSharp.Color.Yellow };
            }

            var imageBytes = _captchaRepository.GenerateCaptchaImage(uniqueKey, opt);
            // The key joins the current request's branch id with the caller's captcha id. For
            // branch 3 it reads Api-BranchId:3-Captcha:<id>. Login, Register and RecoveryPassword
            // rebuild exactly this format, so any change must be made in all four places.
            var cacheKey = string.Format("Api-BranchId:{0}-Captcha:{1}", BaseRequest.BranchId, id);
            // The answer is cached with 90 passed as its lifetime. A later call with the same id
            // overwrites it, so only the newest image for an id can be answered.
            _cacheManager.Write(cacheKey, uniqueKey, 90);

            // The image goes back as a bare base64 string body, not wrapped in BaseResult. The
            // answer text is never part of the reply.
            return Content(Convert.ToBase64String(imageBytes));
        }
        #endregion
        /// <summary>
        /// Called by Login, LoginMyTehran, JamSSo and LoginVeldania after a successful sign-in.
        /// LoginActiveDirectory, LoginParso, LoginDonap and MyGovernment write the same cookies
        /// inline and do not set CurrentUser.
        /// </summary>
        private void SetDataLogin(string token, int userId)
        {
            // The token cookie is HTTP-only and strict same-site. It expires after one day, sooner
            // than the one-week branch and language cookies written next.
            CookieManager.Write(new()
            {
                Key = "Token",
                Value = token,
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneDay
            });
            // Takes BaseRequest.BranchId. The endpoints that write cookies inline take
            // request.BranchId instead, which can differ when the caller sent a non-zero branch.
            CookieManager.Write(new()
            {
                Key = "BranchId",
                Value = BaseRequest.BranchId.ToString(),
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneWeek
            });
            // The language is stored as its integer enum value as text. For example, an enum value
            // of 2 is written as "2".
            CookieManager.Write(new()
            {
                Key = "Language",
                Value = ((int)BaseRequest.Language).ToString(),
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneWeek
            });

            // Sets a current user carrying only the user id, so the steps that follow in the same
            // request see a signed-in user. These include the activity log, gamification and
            // CheckCompleteInformation in Login, all of which receive BaseRequest.
            BaseRequest.CurrentUser = new() { UserId = userId };
        }
        /// <summary>
        /// Asks the external provider to check the username and password for a branch and reduces
        /// the outcome to a status code. Login branches on this code before any local credential
        /// check.
        /// </summary>
        private Caldabex.LMS.Framework.Aras.Enum.ArasStatusCode ArasLogin(string username, string password, int branchId)
        {
            // A missing ArasUrl definition becomes an empty string, so the provider is never
            // constructed with a null address.
            string arasUrl = GetCacheDefinition(Framework.Enums.DefinitionConstant.ArasUrl)??"";
            // A new provider is built on each call with the HttpPost protocol value and the branch
            // id. Nothing is reused between requests.
            Caldabex.LMS.Framework.Aras.ArasProvider _provider = new Caldabex.LMS.Framework.Aras.ArasProvider(arasUrl, (int)Framework.Enums.ECommunicationProtocol.HttpPost, branchId);

            Caldabex.LMS.Framework.Aras.Response.ArasLoginResponse? arasResponse = _provider.Login(username, password);
            // A null reply is folded into ArasRequestException, which Login reports as an error
            // while checking the username and password.
            if (arasResponse != null)
            {
                return arasResponse.StatusCode;
            }
            else
            {
                return Caldabex.LMS.Framework.Aras.Enum.ArasStatusCode.ArasRequestException;
            }

        }
        #region Login

        /// <summary>
        /// Password sign-in runs in this order. It checks the captcha if enabled, then the external
        /// provider, then the local credentials through IAccountService. After that it writes
        /// cookies, the activity log, the daily login points and the profile check. Any exception
        /// inside the try block is written to the log file, and the response built so far is
        /// returned.
        /// </summary>
        [ApiExplorerSettings(GroupName = "ViannaApi")]
        [HttpPost("Login")]
        [Anonymous]
        public IActionResult Login([FromBody] LoginRequest request)
        {
            // Created empty up front so the captcha, provider and catch paths all have a response
            // to return.
            LoginResponse response = new();
            try
            {
                // A zero branch means the caller left it out, so the branch resolved for this HTTP
                // request is used. The captcha key, the provider calls and the service request all
                // use this value.
                if (request.BranchId == 0)
                {
                    request.BranchId = BaseRequest.BranchId;
                }
                // The whole captcha step is skipped when the CaptchaActiveStatus definition is
                // off.
                bool captchaStatus = GetCacheDefinitionBool(DefinitionConstant.CaptchaActiveStatus);

                if (captchaStatus)
                {
                    // This matches the key GetCaptcha wrote only while request.BranchId equals the
                    // branch that the GetCaptcha request ran under.
                    string cacheKey = string.Format("Api-BranchId:{0}-Captcha:{1}", request.BranchId, request.CaptchaId);
                    string? captchaText = _cacheManager.Read<string>(cacheKey);

                    // A missing key, never issued or already removed, fails, and so does a
                    // different answer. The comparison ignores case under the current culture, so
                    // typed "ab3xyz" matches a stored "AB3XYZ".
                    if (captchaText == null || !captchaText.Equals(request.CaptchaValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.CaptchaInvalid);
                        // The key is removed after a wrong answer, so the same captcha cannot be
                        // tried twice and the client must fetch a new image.
                        _cacheManager.Remove(cacheKey);
                        // CheckActivityLogStatus is set on this rejection and on each provider
                        // rejection below.
                        response.CheckActivityLogStatus = true;
                        return BaseResult(response);
                    }
                }

                // The external check runs for every request that passed the captcha step. Its
                // status is kept for the NotFound handling after a successful local login.
                var arasStatus = ArasLogin(request.UserName,request.Password, request.BranchId);
                    
                // Only three statuses stop the login. Success, NotFound and any other value fall
                // through to default and continue to the local check.
                switch (arasStatus)
                {
                // The provider gave no reply, which ArasLogin maps to this status.
                case Caldabex.LMS.Framework.Aras.Enum.ArasStatusCode.ArasRequestException:
                        {
                            response.CheckActivityLogStatus = true;
                            response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.ErrorWhileCheckingUsernameAndPassword);
                            return BaseResult(response);
                        }
                // The provider rejected the password.
                case Caldabex.LMS.Framework.Aras.Enum.ArasStatusCode.InvalidPassword:
                        {
                            response.CheckActivityLogStatus = true;
                            response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.UsernameOrPasswordIncorect);
                            return BaseResult(response);
                        }
                // The provider reported the user as blacklisted.
                case Caldabex.LMS.Framework.Aras.Enum.ArasStatusCode.BlackList:
                        {
                            response.CheckActivityLogStatus = true;
                            response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.UserIsInBlackList);
                            return BaseResult(response);
                        }
                case Caldabex.LMS.Framework.Aras.Enum.ArasStatusCode.Success:
                default:
                        {
                            // The client IP is taken from X-Browser-IP first, then
                            // X-Forwarded-For, then the connection's remote address. Header values
                            // are used as sent, so a forwarded list of several addresses is passed
                            // on unchanged.
                            string realIp = this.HttpContext.Request.Headers["X-Browser-IP"].ToString();

                            if (string.IsNullOrWhiteSpace(realIp))
                            {
                                realIp = this.HttpContext.Request.Headers["X-Forwarded-For"].ToString();
                            }

                            // MapToIPv4 turns an IPv4-mapped IPv6 address back into dotted IPv4
                            // form before it is stored.
                            string personIp = string.IsNullOrWhiteSpace(realIp) ? HttpContext.Connection.RemoteIpAddress.MapToIPv4().ToString() : realIp;

                            // The service performs the local credential check. The lock count and
                            // duration, failed-login interval, inactivity and password-expiry
                            // days, default role and department, IP restriction and OTP limits are
                            // all read from the branch definitions on each call. The login type
                            // switches to LDAP/NTLM credentials when IsLdap is on. Only the user
                            // name passes through the HTML sanitizer; the password is sent
                            // unchanged.
                            response = _accountService.Login(new()
                            {
                                LoginType = GetCacheDefinitionBool(DefinitionConstant.IsLdap) ? ELoginType.LdapNtlmCredential : ELoginType.DefaultCredential,
                                BranchId = request.BranchId,
                                Language = BaseRequest.Language,
                                UserName = Sanitizer.GetSafeHtmlFragment(request.UserName),
                                Password = request.Password,
                                MaximumAllowedCountForLock = GetCacheDefinition(DefinitionConstant.MaximumAllowedCountForLock).ConvertToInt32(),
                                LockDuration = GetCacheDefinition(DefinitionConstant.LockDurationByMinutes).ConvertToInt32(),
                                FaildLoginInterval = GetCacheDefinition(DefinitionConstant.FailedLoginIntervalByMinute).ConvertToInt32(),
                                LimitedDayNotActivity = GetCacheDefinition(DefinitionConstant.LimitedDayNotActivity).ConvertToInt32(),
                                ExpireDayChangePassword = GetCacheDefinition(DefinitionConstant.ExpireDayChangePassword).ConvertToInt32(),
                                RoleId = GetCacheDefinition(DefinitionConstant.DefaultRoleForRegister).ConvertToInt32(),
                                DepartmentId = GetCacheDefinition(DefinitionConstant.DefaultDepartment).ConvertToInt32(),
                                AutoLoginPassword = GetCacheDefinition(DefinitionConstant.SifpAutoLoginPassword),
                                CaldabexLMSAddress = GetCacheDefinition(DefinitionConstant.CaldabexLMSBaseAddress),
                                SessionIpRestrictionEndDate = GetCacheDefinition(DefinitionConstant.SessionIpRestrictionEndDate).ConvertToInt32(),
                                DefaultDepartment = GetCacheDefinition(DefinitionConstant.DefaultDepartment).ConvertToInt32(),
                                DefaultRoleForRegister = GetCacheDefinition(DefinitionConstant.DefaultRoleForRegister).ConvertToInt32(),
                                PersonIp = personIp,
                                GetCurrentUrl = HttpContext.Request.Headers["Referer"].ToString(),
                                RequestPersonAgent = (string)(HttpContext.Request.Headers["User-Agent"]),
                                BrowserIp = BaseRequest.BrowserIp,
                                LocalIpAddress = BaseRequest.LocalIpAddress,
                                RemoteIpAddress = BaseRequest.RemoteIpAddress,
                                ProxyUserIp = BaseRequest.ProxyUserIp,
                                Forwarded = BaseRequest.Forwarded,
                                UserAgent = BaseRequest.UserAgent,
                                OtpCode = request.OtpCode,
                                ActiveTimeOtpCodeByMinutes = GetCacheDefinition(DefinitionConstant.ActiveTimeOtpCodeByMinutes).ConvertToInt32(),
                                OtpNumberCode = GetCacheDefinition(DefinitionConstant.OtpNumberCode).ConvertToInt32(),
                                OtpAllowedNumberOfCodeRequestsForThirtyMinutes = GetCacheDefinition(DefinitionConstant.OtpAllowedNumberOfCodeRequestsForThirtyMinutes).ConvertToInt32(),
                                OtpCodRequestTimeFrame = GetCacheDefinition(DefinitionConstant.OtpCodRequestTimeFrame).ConvertToInt32(),
                            });
                            // Success is judged by a positive user id plus a non-blank token, not
                            // by the message status.
                            if (response.UserId <= 0 || string.IsNullOrWhiteSpace(response.Token))
                            {
                                // When the hide-password definition and high security are both on,
                                // every local failure reason is replaced by the single
                                // InvalidCredential message. Otherwise the service's own message
                                // is returned as produced.
                                if (GetCacheDefinitionBool(DefinitionConstant.HidePasswordStatus) && Framework.Setting.SandBoxManager.GetSettingInfo.HighSecurity)
                                    response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InvalidCredential);

                                return BaseResult(response);
                            }

                            // Cookies are written and CurrentUser is set before the steps below,
                            // which all receive BaseRequest. From here on, the session cookie
                            // exists even if a later check reports missing profile data.
                            SetDataLogin(response.Token, response.UserId);

                            // Queues the login activity with the signed-in user as the entity.
                            Rabbit.CreateActivityLog(BaseRequest, new()
                            {
                                ActivityLogType = ERabbitMqActivityLogType.LoginToSystem,
                                EntityType = ERabbitMqEntityTypeActivityLog.User,
                                TemplateId = 2,
                                EntityId = response.UserId
                            });
                            // Reads the LoginSystem gamification component for the user that
                            // SetDataLogin just made current.
                            var gamificationComponent = _gamificationService.GetGamificationComponent(new(BaseRequest) { GamificationModule = Framework.Enums.EGamificationModule.LoginSystem });
                            if (gamificationComponent.IsActive)
                            {
                                // Points are awarded only if they keep the total within the cap.
                                // With TakenPoint 90, Point 10 and MaxPoint 100, the sum of 100 is
                                // allowed. With TakenPoint 95 the sum is 105, so nothing is
                                // awarded.
                                if ((gamificationComponent.TakenPoint + gamificationComponent.Point) <= gamificationComponent.MaxPoint)
                                {
                                    // At most one award per calendar day by server local time. No
                                    // LastDate, or any earlier date, qualifies; a LastDate of
                                    // today does not.
                                    if (!gamificationComponent.LastDate.HasValue || gamificationComponent.LastDate.Value.Date < DateTime.Now.Date)
                                    {
                                        _gamificationService.CreateGamificationPoint(new(BaseRequest) { Module = Framework.Enums.EGamificationModule.LoginSystem, Point = gamificationComponent.Point, ComponentId = gamificationComponent.ComponentId });
                                    }
                                }
                            }
                            // Checks the just-signed-in profile against the register-time
                            // required-field definitions.
                            var completeInfoResponse = CheckCompleteInformation();

                            // For an incomplete profile, an anonymous object with branch, language
                            // and MissingInformation replaces the login response. The token is
                            // then absent from the body, although its cookie was already written.
                            if (completeInfoResponse.MessageResponse.StatusCode == EBaseMessageStatusCode.IncompleteInformation)
                                return BaseResult(new
                                {
                                    BranchId = BaseRequest.BranchId,
                                    Language = (int)BaseRequest.Language,
                                    MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.MissingInformation)
                                });

                            // An unconfirmed user keeps the login response and token, but the
                            // message becomes UserNotConfirmed.
                            if (completeInfoResponse.MessageResponse.StatusCode == EBaseMessageStatusCode.UserNotConfirmed)
                                response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.UserNotConfirmed);

                            // If the local login succeeded but the provider did not know the user,
                            // the user is created there with the submitted credentials and the
                            // names of the local account.
                            if (response.MessageResponse.Success && arasStatus == Caldabex.LMS.Framework.Aras.Enum.ArasStatusCode.NotFound)
                            {
                                var user = new Caldabex.LMS.Framework.Aras.Request.ArasAdduserRequest()
                                {
                                    BranchId=request.BranchId,
                                    Username = request.UserName,
                                    Password = request.Password ,
                                    IsActive = true,
                                    FirstName = response.Name,
                                    LastName =response.Family,
                                };
                                // The add result is not checked, and the login response is
                                // returned either way.
                                ArasAddUser(user, request.BranchId);
                                return BaseResult(response);
                            }
                        }
                        // Reached after a successful local login that did not take the NotFound
                        // branch. Control moves on to the shared return below.
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is written. The caller still gets a normal result
                // built from whatever response held at that moment.
                Logger.WriteToFile("exeption " + ex.Message);
            }
            // The shared exit for the default case and the catch path.
            return BaseResult(response);
        }
        /// <summary>
        /// Creates the user at the external provider for the given branch. Unlike ArasLogin, the
        /// ArasUrl definition is passed without an empty-string fallback, and the provider's reply
        /// is discarded.
        /// </summary>
        private void ArasAddUser(Caldabex.LMS.Framework.Aras.Request.ArasAdduserRequest user , int branchId)
        {
            string arasUrl = GetCacheDefinition(Framework.Enums.DefinitionConstant.ArasUrl);
            Caldabex.LMS.Framework.Aras.ArasProvider _provider = new Caldabex.LMS.Framework.Aras.ArasProvider(arasUrl, (int)Framework.Enums.ECommunicationProtocol.HttpPost, branchId);

            _provider.AddUser(user);

        }

        /// <summary>
        /// login with ActiveDirectory
        /// </summary>
        [HttpPost("LoginActiveDirectory")]
        [Anonymous]
        public IActionResult LoginActiveDirectory([FromBody] LoginRequest request)
        {
            // As in Login, a zero branch falls back to the request's branch. This path has no
            // captcha or external-provider step.
            if (request.BranchId == 0)
            {
                request.BranchId = BaseRequest.BranchId;
            }
            // Resolves the client IP in the same three steps as Login.
            string realIp = this.HttpContext.Request.Headers["X-Browser-IP"].ToString();

            if (string.IsNullOrWhiteSpace(realIp))
            {
                realIp = this.HttpContext.Request.Headers["X-Forwarded-For"].ToString();
            }

            string personIp = string.IsNullOrWhiteSpace(realIp) ? HttpContext.Connection.RemoteIpAddress.MapToIPv4().ToString() : realIp;

            // The directory address comes from the sandbox settings when SandboxMode is "true" in
            // any letter case and the sandbox file exists relative to the working directory.
            // Otherwise it comes from the branch definition.
            string? activeDirectoryAddress;

            if (GetCacheDefinition(DefinitionConstant.SandboxMode).ToLower() == "true" && System.IO.File.Exists("SandBox\\\\Pritevel.json"))
            {
                activeDirectoryAddress = Framework.Setting.SandBoxManager.GetActiveDirectorySettingInfo.ActiveDirectoryAddress?.Replace("ldap", "LDAP");
            }
            else
            {
                // Applies the same upper-casing as the sandbox branch.
                activeDirectoryAddress = GetCacheDefinition(DefinitionConstant.ActiveDirectoryAddress).Replace("ldap", "LDAP");
            }

            // Sends the same lock, expiry and default-role settings as Login, but with the
            // ActiveDirectory login type. The OTP fields and the raw proxy and IP fields that
            // Login passes are left out.
            LoginResponse response = _accountService.Login(new()
            {
                LoginType = ELoginType.ActiveDirectory,
                BranchId = request.BranchId,
                Language = BaseRequest.Language,
                UserName = Sanitizer.GetSafeHtmlFragment(request.UserName),
                Password = request.Password,
                MaximumAllowedCountForLock = GetCacheDefinition(DefinitionConstant.MaximumAllowedCountForLock).ConvertToInt32(),
                LockDuration = GetCacheDefinition(DefinitionConstant.LockDurationByMinutes).ConvertToInt32(),
                FaildLoginInterval = GetCacheDefinition(DefinitionConstant.FailedLoginIntervalByMinute).ConvertToInt32(),
                LimitedDayNotActivity = GetCacheDefinition(DefinitionConstant.LimitedDayNotActivity).ConvertToInt32(),
                ExpireDayChangePassword = GetCacheDefinition(DefinitionConstant.ExpireDayChangePassword).ConvertToInt32(),
                RoleId = GetCacheDefinition(DefinitionConstant.DefaultRoleForRegister).ConvertToInt32(),
                DepartmentId = GetCacheDefinition(DefinitionConstant.DefaultDepartment).ConvertToInt32(),
                AutoLoginPassword = GetCacheDefinition(DefinitionConstant.SifpAutoLoginPassword),
                CaldabexLMSAddress = GetCacheDefinition(DefinitionConstant.CaldabexLMSBaseAddress),
                SessionIpRestrictionEndDate = GetCacheDefinition(DefinitionConstant.SessionIpRestrictionEndDate).ConvertToInt32(),
                DefaultDepartment = GetCacheDefinition(DefinitionConstant.DefaultDepartment).ConvertToInt32(),
                DefaultRoleForRegister = GetCacheDefinition(DefinitionConstant.DefaultRoleForRegister).ConvertToInt32(),
                PersonIp = personIp,
                GetCurrentUrl = HttpContext.Request.Headers["Referer"].ToString(),
                RequestPersonAgent = (string)(HttpContext.Request.Headers["User-Agent"]),
                ActiveDirectoryAddress = activeDirectoryAddress
            });

            // Uses the same success rule as Login: a positive user id and a non-blank token.
            if (response.UserId <= 0 || string.IsNullOrWhiteSpace(response.Token))
            {
                // Convert.ToBoolean treats a null definition as false and throws on text other
                // than true or false. When the failure is not hidden, the message is regenerated
                // from the service's status code, unlike Login.
                if (Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.HidePasswordStatus)) && Framework.Setting.SandBoxManager.GetSettingInfo.HighSecurity)
                    response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InvalidCredential);
                else
                    response.MessageResponse = GenerateMessageResponse(response.MessageResponse.StatusCode);

                return BaseResult(response);
            }
            // On success the message is also regenerated from the status the service returned.
            response.MessageResponse = GenerateMessageResponse(response.MessageResponse.StatusCode);

            // The cookies use the same lifetimes as SetDataLogin. The branch cookie takes
            // request.BranchId, and CurrentUser is not set on this path.
            CookieManager.Write(new()
            {
                Key = "Token",
                Value = response.Token,
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneDay
            });
            CookieManager.Write(new()
            {
                Key = "BranchId",
                Value = request.BranchId.ToString(),
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneWeek
            });
            CookieManager.Write(new()
            {
                Key = "Language",
                Value = ((int)BaseRequest.Language).ToString(),
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneWeek
            });

            // Logs the login with the user id in both UserId and EntityId, under the
            // active-directory activity type.
            Rabbit.CreateActivityLog(BaseRequest, new()
            {
                ActivityLogType = Framework.Enums.ERabbitMqActivityLogType.LoginToSystemByActiveDirectory,
                EntityType = ERabbitMqEntityTypeActivityLog.User,
                UserId = response.UserId,
                TemplateId = Framework.Enums.ERabbitMqTemplateFactory.UserLoginToSystemByActiveDirectory,
                EntityId = response.UserId
            });

            return BaseResult(response);
        }
        /// <summary>
        ///Get myTehran setting
        /// </summary>
        [HttpGet("GetMyTehranSetting")]
        [Anonymous]
        public IActionResult GetMyTehranSettingGet()
        {
            // Returns only the SSO address and client id. The client secret that LoginMyTehran
            // needs is not part of this reply.
            GetMyTehranSettingResponse response = new GetMyTehranSettingResponse();
            response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Successfull);
            // Uses the same sandbox rule as LoginActiveDirectory: sandbox mode is on and the
            // sandbox file is present.
            if (GetCacheDefinition(DefinitionConstant.SandboxMode).ToLower() == "true" && System.IO.File.Exists("SandBox\\\\Pritevel.json"))
            {
                Framework.Setting.Model.MyTehranSettingInfo myTehranSettingInfo = Framework.Setting.SandBoxManager.GetMyTehranSettingInfo;
                response.MyTehranSsoUrl = myTehranSettingInfo.MyTehranSSOUrl;
                response.MyTehranSsoClientId = myTehranSettingInfo.MyTehranSSOClientId;
            }
            else
            {
                response.MyTehranSsoUrl = GetCacheDefinition(DefinitionConstant.MyTehranSsoAddress);
                response.MyTehranSsoClientId = GetCacheDefinition(DefinitionConstant.MyTehranSsoClientId);
            }
            return BaseResult(response);
        }

        [HttpGet("GetActiveDirectorySetting")]
        [Anonymous]
        public IActionResult GetActiveDirectorySetting()
        {
            // Reports the directory address after the same lowercase-"ldap" upper-casing that
            // LoginActiveDirectory applies, so both see the same value.
            GetActiveDirectorySettingResponse response = new GetActiveDirectorySettingResponse();
            response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Successfull);
            if (GetCacheDefinition(DefinitionConstant.SandboxMode).ToLower() == "true" && System.IO.File.Exists("SandBox\\\\Pritevel.json"))
            {
                response.ActiveDirectoryAddress = Framework.Setting.SandBoxManager.GetActiveDirectorySettingInfo.ActiveDirectoryAddress?.Replace("ldap", "LDAP");
            }
            else
            {
                response.ActiveDirectoryAddress = GetCacheDefinition(DefinitionConstant.ActiveDirectoryAddress).Replace("ldap", "LDAP");
            }

            return BaseResult(response);
        }

        /// <summary>
        /// Sso Login
        /// </summary>
        [HttpPost("LoginMyTehran")]
        [Anonymous]
        public IActionResult LoginMyTehran([FromBody] LoginMyTehranRequest request)
        {

            // Each step writes a trace line to the file log. None of these lines affect the
            // outcome.
            Logger.WriteToFile("start ");
            if (request.BranchId == 0)
            {
                request.BranchId = BaseRequest.BranchId;
                Logger.WriteToFile("btranchId " + request.BranchId.ToString());
            }

            // An empty redirect URL or code is only logged, not rejected. The service receives
            // them as they are.
            if (string.IsNullOrWhiteSpace(request.Url))
            {
                Logger.WriteToFile(" uri empty ");
            }
            if (string.IsNullOrWhiteSpace(request.Code))
            {
                Logger.WriteToFile(" Code empty ");
            }

            string? myTehranSsoUrl;
            string? myTehranSsoClientId;
            string? myTehranSsoClientSecret;

            // Settings come from the sandbox settings when sandbox mode is on and the sandbox file
            // exists, otherwise from the cached definitions.
            if (GetCacheDefinition(DefinitionConstant.SandboxMode).ToLower() == "true" && System.IO.File.Exists("SandBox\\\\Pritevel.json"))
            {
                Logger.WriteToFile("config setting ");
                var setting = Framework.Setting.SandBoxManager.GetMyTehranSettingInfo;
                myTehranSsoUrl = setting.MyTehranSSOUrl;
                myTehranSsoClientId = setting.MyTehranSSOClientId;
                myTehranSsoClientSecret = setting.MyTehranSSOClientSecret;

                Logger.WriteToFile("myTehranSsoUrl1 " + myTehranSsoUrl);
                Logger.WriteToFile("myTehranSsoClientId1 " + myTehranSsoClientId);
                // Only whether the secret is empty or set is logged, never its value. The same
                // holds for each trace line below.
                Logger.WriteToFile("myTehranSsoClientSecret1 " + (string.IsNullOrWhiteSpace(myTehranSsoClientSecret) ? "empty" : "set"));
            }
            else
            {
                Logger.WriteToFile("cache setting ");
                myTehranSsoUrl = GetCacheDefinition(DefinitionConstant.MyTehranSsoAddress);
                myTehranSsoClientId = GetCacheDefinition(DefinitionConstant.MyTehranSsoClientId);
                myTehranSsoClientSecret = GetCacheDefinition(DefinitionConstant.MyTehranSsoClientSecret);
                Logger.WriteToFile("myTehranSsoUrl2 " + myTehranSsoUrl);
                Logger.WriteToFile("myTehranSsoClientId2 " + myTehranSsoClientId);
                Logger.WriteToFile("myTehranSsoClientSecret2 " + (string.IsNullOrWhiteSpace(myTehranSsoClientSecret) ? "empty" : "set"));

            }

            Logger.WriteToFile("myTehranSsoUrl3 " + myTehranSsoUrl);
            Logger.WriteToFile("myTehranSsoClientId3 " + myTehranSsoClientId);
            Logger.WriteToFile("myTehranSsoClientSecret3 " + (string.IsNullOrWhiteSpace(myTehranSsoClientSecret) ? "empty" : "set"));


            // All three settings are required. If any is blank, the call returns
            // InCompleteSettingMyTehran before the service is contacted.
            if (string.IsNullOrWhiteSpace(myTehranSsoUrl)
                || string.IsNullOrWhiteSpace(myTehranSsoClientId)
                || string.IsNullOrWhiteSpace(myTehranSsoClientSecret))
            {
                Logger.WriteToFile("setting is Null ");
                return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InCompleteSettingMyTehran) });
            }

            // The service receives the client's code and redirect URI, the address and client
            // credentials resolved above, and the DefaultDepartment and DefaultRoleForRegister
            // definitions.
            LoginResponse response = _accountService.LoginMyTehran(new()
            {
                BranchId = request.BranchId,
                Language = BaseRequest.Language,
                Code = request.Code,
                RedirectUri = request.Url,
                Url = myTehranSsoUrl,
                ClientId = myTehranSsoClientId,
                ClientSecret = myTehranSsoClientSecret,
                DefaultDepartment = GetCacheDefinition(DefinitionConstant.DefaultDepartment).ConvertToInt32(),
                DefaultRoleForRegister = GetCacheDefinition(DefinitionConstant.DefaultRoleForRegister).ConvertToInt32()
            });

            // Logs the returned user id, which is zero or negative on failure.
            Logger.WriteToFile("user exist response in api " + response.UserId.ToString());

            // Applies the same failure rule and message handling as LoginActiveDirectory.
            if (response.UserId <= 0 || string.IsNullOrWhiteSpace(response.Token))
            {
                if (Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.HidePasswordStatus)) && Framework.Setting.SandBoxManager.GetSettingInfo.HighSecurity)
                    response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InvalidCredential);
                else
                    response.MessageResponse = GenerateMessageResponse(response.MessageResponse.StatusCode);

                return BaseResult(response);
            }

            // Uses the shared SetDataLogin, so the branch cookie takes BaseRequest.BranchId, not
            // request.BranchId.
            SetDataLogin(response.Token, response.UserId);

            Rabbit.CreateActivityLog(BaseRequest, new()
            {
                ActivityLogType = Framework.Enums.ERabbitMqActivityLogType.LoginToSystemByMyTehran,
                EntityType = ERabbitMqEntityTypeActivityLog.User,
                UserId = response.UserId,
                TemplateId = Framework.Enums.ERabbitMqTemplateFactory.LoginToSystemByMyTehran,
                EntityId = response.UserId
            });

            // The service's message is replaced with Successfull on every successful sign-in here.
            response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Successfull);
            return BaseResult(response);
        }

        [HttpPost("LoginByToken")]
        [Anonymous]
        public IActionResult LoginByToken([FromBody] LoginByTokenRequest request)
        {
            // Exchanges an identity code for a login. The service receives the whole BaseRequest
            // together with the code.
            LoginResponse response = _accountService.LoginByToken(new(BaseRequest, request.IdentityCode));

            // Success here is judged by the Successfull status, not by the user id and token test
            // the other logins use.
            if (response.MessageResponse.StatusCode == EBaseMessageStatusCode.Successfull)
            {
                // Only the token cookie is written. The branch and language cookies and
                // CurrentUser are left as they were.
                CookieManager.Write(new()
                {
                    Key = "Token",
                    Value = response.Token,
                    IsHttpOnly = true,
                    SameSiteMode = SameSiteMode.Strict,
                    ExpireTime = Framework.Cookie.ECookieTime.OneDay
                });

                // A null type, or any value other than App, is logged as a plain code-access
                // login. Only App is logged as the mobile variant.
                if (request.Type != null && request.Type == ELoginByTokenType.App)
                    Rabbit.CreateActivityLog(BaseRequest, new()
                    {
                        ActivityLogType = ERabbitMqActivityLogType.LoginWithCodeAccessForMobile,
                        EntityType = ERabbitMqEntityTypeActivityLog.User,
                        UserId = response.UserId,
                        TemplateId = ERabbitMqTemplateFactory.LoginWithCodeAccessForMobile,
                        EntityId = response.UserId
                    });
                else
                    Rabbit.CreateActivityLog(BaseRequest, new()
                    {
                        ActivityLogType = ERabbitMqActivityLogType.LoginWithCodeAccess,
                        EntityType = ERabbitMqEntityTypeActivityLog.User,
                        UserId = response.UserId,
                        TemplateId = ERabbitMqTemplateFactory.LoginWithCodeAccess,
                        EntityId = response.UserId
                    });
            }

            return BaseResult(response);
        }

        /// <summary>
        /// Sso Login
        /// </summary>
        [HttpPost("LoginParso")]
        [Anonymous]
        public IActionResult LoginParso([FromBody] LoginParsoRequest request)
        {
            // A zero branch falls back to the request's branch, as in the other logins.
            if (request.BranchId == 0)
            {
                request.BranchId = BaseRequest.BranchId;
            }

            // The ticket and the redirect URI are both required. If either is blank, the
            // access-denied result is returned without calling the service.
            if (string.IsNullOrWhiteSpace(request.Ticket) || string.IsNullOrWhiteSpace(request.RedirectUri))
            {
                return AccessDenyResult();
            }

            // Read from the branch definitions only. There is no sandbox override on this path.
            string parsoSsoUrl = GetCacheDefinition(DefinitionConstant.ParsoSsoAddress);

            // A blank address returns the same InCompleteSettingMyTehran message that
            // LoginMyTehran uses for missing settings.
            if (string.IsNullOrWhiteSpace(parsoSsoUrl))
            {
                return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InCompleteSettingMyTehran) });
            }

            // The service receives the ticket, the redirect URI, the configured address and the
            // default department and role definitions.
            LoginResponse response = _accountService.LoginParso(new()
            {
                BranchId = request.BranchId,
                Language = BaseRequest.Language,
                Ticket = request.Ticket,
                RedirectUri = request.RedirectUri,
                ParsoSsoUrl = parsoSsoUrl,
                DefaultDepartment = GetCacheDefinition(DefinitionConstant.DefaultDepartment).ConvertToInt32(),
                DefaultRoleForRegister = GetCacheDefinition(DefinitionConstant.DefaultRoleForRegister).ConvertToInt32()
            });

            // Applies the same failure rule and hidden-message handling as the other
            // single-sign-on logins.
            if (response.UserId <= 0 || string.IsNullOrWhiteSpace(response.Token))
            {
                if (Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.HidePasswordStatus)) && Framework.Setting.SandBoxManager.GetSettingInfo.HighSecurity)
                    response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InvalidCredential);
                else
                    response.MessageResponse = GenerateMessageResponse(response.MessageResponse.StatusCode);

                return BaseResult(response);
            }

            // Cookies are written inline, as in LoginActiveDirectory, with request.BranchId for
            // the branch cookie.
            CookieManager.Write(new()
            {
                Key = "Token",
                Value = response.Token,
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneDay
            });
            CookieManager.Write(new()
            {
                Key = "BranchId",
                Value = request.BranchId.ToString(),
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneWeek
            });
            CookieManager.Write(new()
            {
                Key = "Language",
                Value = ((int)BaseRequest.Language).ToString(),
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneWeek
            });

            // Logs the login with the user id in both UserId and EntityId.
            Rabbit.CreateActivityLog(BaseRequest, new()
            {
                ActivityLogType = Framework.Enums.ERabbitMqActivityLogType.LoginToSystemByParso,
                EntityType = ERabbitMqEntityTypeActivityLog.User,
                TemplateId = Framework.Enums.ERabbitMqTemplateFactory.LoginToSystemByParso,
                UserId = response.UserId,
                EntityId = response.UserId
            });

            return BaseResult(response);
        }

        /// <summary>
        /// Sso Login
        /// </summary>
        [HttpPost("LoginDonap")]
        [Anonymous]
        public IActionResult LoginDonap(LoginDonapRequest request)
        {
            // A zero branch falls back to the request's branch.
            if (request.BranchId == 0)
            {
                request.BranchId = BaseRequest.BranchId;
            }

            // Only the redirect URL is required here. A blank ticket is still passed on to the
            // service.
            if (string.IsNullOrWhiteSpace(request.RedirectUrl))
            {
                return AccessDenyResult();
            }

            // Takes the DonapSsoAddress definition.
            string parsoSsoUrl = GetCacheDefinition(DefinitionConstant.DonapSsoAddress);

            // A blank address stops the call with the incomplete-settings message.
            if (string.IsNullOrWhiteSpace(parsoSsoUrl))
            {
                return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InCompleteSettingMyTehran) });
            }

            // The service receives the ticket, redirect URL, address and the default department
            // and role definitions.
            LoginResponse response = _accountService.LoginDonap(new()
            {
                BranchId = request.BranchId,
                Language = BaseRequest.Language,
                Ticket = request.Ticket,
                RedirectUrl = request.RedirectUrl,
                DonapSsoUrl = parsoSsoUrl,
                DefaultDepartment = GetCacheDefinition(DefinitionConstant.DefaultDepartment).ConvertToInt32(),
                DefaultRoleForRegister = GetCacheDefinition(DefinitionConstant.DefaultRoleForRegister).ConvertToInt32()
            });

            // Applies the same failure rule and hidden-message handling as LoginParso.
            if (response.UserId <= 0 || string.IsNullOrWhiteSpace(response.Token))
            {
                if (Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.HidePasswordStatus)) && Framework.Setting.SandBoxManager.GetSettingInfo.HighSecurity)
                    response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InvalidCredential);
                else
                    response.MessageResponse = GenerateMessageResponse(response.MessageResponse.StatusCode);

                return BaseResult(response);
            }

            // Cookies are written inline with request.BranchId for the branch cookie. CurrentUser
            // is not set.
            CookieManager.Write(new()
            {
                Key = "Token",
                Value = response.Token,
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneDay
            });
            CookieManager.Write(new()
            {
                Key = "BranchId",
                Value = request.BranchId.ToString(),
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneWeek
            });
            CookieManager.Write(new()
            {
                Key = "Language",
                Value = ((int)BaseRequest.Language).ToString(),
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneWeek
            });

            // Logs the login with the user id in both UserId and EntityId.
            Rabbit.CreateActivityLog(BaseRequest, new()
            {
                ActivityLogType = Framework.Enums.ERabbitMqActivityLogType.LoginToSystemByDonap,
                EntityType = ERabbitMqEntityTypeActivityLog.User,
                TemplateId = Framework.Enums.ERabbitMqTemplateFactory.LoginToSystemByDonap,
                UserId = response.UserId,
                EntityId = response.UserId
            });

            return BaseResult(response);
        }

        /// <summary>
        /// logout
        /// </summary>
        [ApiExplorerSettings(GroupName = "ViannaApi")]
        [HttpPost("Logout")]
        [Anonymous]
        public IActionResult Logout()
        {
            // Returns access-denied when no current user is set on BaseRequest. Nothing is logged
            // or cleared in that case.
            if (BaseRequest.CurrentUser == null)
                return AccessDenyResult();

            // Queues the logout activity against the current user before any cleanup.
            Rabbit.CreateActivityLog(BaseRequest, new()
            {
                ActivityLogType = ERabbitMqActivityLogType.LogoutFromSystem,
                EntityType = ERabbitMqEntityTypeActivityLog.User,
                TemplateId = 3,
                EntityId = BaseRequest.CurrentUser.UserId
            });

            // Clears the per-user cache entries for roles, announcements, widgets and weekly
            // activity. Each key must match the stored entry's key exactly, including trailing
            // dashes, or that entry is left in place.
            CacheManager.Remove(string.Format("Api-BranchId:{0}-UserId:{1}-AllUserRole", BaseRequest.BranchId, BaseRequest.CurrentUser.UserId));
            // The announcement key is built with entity type 1 and the branch id as the entity id.
            CacheManager.Remove(string.Format("Api-BranchId:{0}-GetUserAnnouncement:UserId:{1}--EntityType:{2}-EntityId:{3}", BaseRequest.BranchId, BaseRequest.CurrentUser.UserId, 1, BaseRequest.BranchId));
            CacheManager.Remove(string.Format("Api-BranchId:{0}-GetMeetingWidget:UserId:{1}-", BaseRequest.BranchId, BaseRequest.CurrentUser.UserId));
            CacheManager.Remove(string.Format("Api-BranchId:{0}-GetExamWidget:UserId:{1}-", BaseRequest.BranchId, BaseRequest.CurrentUser.UserId));
            CacheManager.Remove(string.Format("Api-BranchId:{0}-GetSkyRoomWidget:UserId:{1}-", BaseRequest.BranchId, BaseRequest.CurrentUser.UserId));
            CacheManager.Remove(string.Format("Api-BranchId:{0}-GetTopicWidget:UserId:{1}-", BaseRequest.BranchId, BaseRequest.CurrentUser.UserId));
            CacheManager.Remove(string.Format("Api-BranchId:{0}-GetWeeklyActivities:UserId:{1}-", BaseRequest.BranchId, BaseRequest.CurrentUser.UserId));
            // This format uses placeholder {1}, the user id, for both UserId and ExamId, so for
            // user 7 the key ends in -UserId:7-ExamId:7.
            CacheManager.Remove(string.Format("Api-BranchId:{0}-GetExamDuration:UserId:{1}-ExamId:{1}", BaseRequest.BranchId, BaseRequest.CurrentUser.UserId));

            // Only the token cookie is removed. The branch and language cookies stay.
            CookieManager.Remove("Token");

            return BaseResult(new BaseResponse { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Successfull) });
        }

        [HttpGet("CheckLoginUser")]
        [Anonymous]
        public IActionResult CheckLoginUser()
        {
            // Without a current user, the reply carries only the branch, the language and the
            // IncorectInformation status.
            if (BaseRequest.CurrentUser == null)
                return BaseResult(new { BranchId = BaseRequest.BranchId, Language = (int)BaseRequest.Language, MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.IncorectInformation) });

            // The same profile check as Login. An incomplete profile returns MissingInformation
            // instead of the user details.
            var completeInfoResponse = CheckCompleteInformation();

            if (completeInfoResponse.MessageResponse.StatusCode == EBaseMessageStatusCode.IncompleteInformation)
                return BaseResult(new { BranchId = BaseRequest.BranchId, Language = (int)BaseRequest.Language, MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.MissingInformation) });

            // The ForceChangePassword definition is read as a comma-separated list of user names.
            string menuUrlForForceChangePassword = GetCacheDefinition(DefinitionConstant.ForceChangePassword);

            var hidePasswordStatus = false;

            if (!string.IsNullOrWhiteSpace(menuUrlForForceChangePassword))
            {
                // Both sides are lower-cased but entries are not trimmed. With "user1,user2" a
                // user named User2 matches; with "user1, user2" the entry " user2" does not.
                hidePasswordStatus = menuUrlForForceChangePassword.ToLower().Split(',').ToList().Any(name => name == BaseRequest.CurrentUser.UserName.ToLower());
            }

            // RequiredChangePassword and the image URL are looked up on every call. The image URL
            // is built from the branch id, the CDN address definition and the user's stored image
            // path.
            return BaseResult(new
            {
                BranchId = BaseRequest.BranchId,
                Language = (int)BaseRequest.Language,
                BaseRequest.CurrentUser.UserId,
                BaseRequest.CurrentUser.UserName,
                BaseRequest.CurrentUser.Name,
                BaseRequest.CurrentUser.Family,
                HidePasswordStatus = hidePasswordStatus,
                RequiredChangePassword = _accountService.RequiredChangePassword(BaseRequest.CurrentUser.UserId, BaseRequest.BranchId),
                ImageUrl = Framework.Utility.Converter.GenerateUrlByCdnUrlAndBranchId(
                    BaseRequest.BranchId,
                    GetCacheDefinition(DefinitionConstant.CdnAddress),
                    _userService.GetUserImageUrl(BaseRequest.CurrentUser)
                ),
                MessageResponse = completeInfoResponse.MessageResponse.StatusCode == EBaseMessageStatusCode.UserNotConfirmed ? GenerateMessageResponse(EBaseMessageStatusCode.UserNotConfirmed) : GenerateMessageResponse(EBaseMessageStatusCode.Successfull)
            });
        }

        /// <summary>
        /// Builds the completeness check from the same ShouldBeValidateForRegister definitions
        /// Register uses, read through GetCacheDefinitionBool. Login and CheckLoginUser compare its
        /// status with IncompleteInformation and UserNotConfirmed.
        /// </summary>
        private CheckCompleteInformationResponse CheckCompleteInformation()
        {
            return _userService.CheckCompleteInformation(new(BaseRequest)
            {
                IsUsernameRequired = GetCacheDefinitionBool(DefinitionConstant.UsernameShouldBeValidateForRegister),
                IsEmailRequired = GetCacheDefinitionBool(DefinitionConstant.EmailShouldBeValidateForRegister),
                IsFirstNameRequired = GetCacheDefinitionBool(DefinitionConstant.FirstNameShouldBeValidateForRegister),
                IsLastNameRequired = GetCacheDefinitionBool(DefinitionConstant.LastNameShouldBeValidateForRegister),
                IsEnglishFirstNameRequired = GetCacheDefinitionBool(DefinitionConstant.EnglishFirstNameShouldBeValidateForRegister),
                IsEnglishLastNameRequired = GetCacheDefinitionBool(DefinitionConstant.EnglishLastNameShouldBeValidateForRegister),
                IsPassportNumberRequired = GetCacheDefinitionBool(DefinitionConstant.PasswordShouldBeValidateForRegister),
                IsNationalCodeRequired = GetCacheDefinitionBool(DefinitionConstant.NationalCodeShouldBeValidateForRegister),
                IsMobileRequired = GetCacheDefinitionBool(DefinitionConstant.MobileShouldBeValidateForRegister),
                IsFatherNameRequired = GetCacheDefinitionBool(DefinitionConstant.FatherNameShouldBeValidateForRegister),
                IsIdentificationNumberRequired = GetCacheDefinitionBool(DefinitionConstant.IdentificationNumberShouldBeValidateForRegister),
                IsBirthDateRequired = GetCacheDefinitionBool(DefinitionConstant.BirthDateShouldBeValidateForRegister),
                IsGenderRequired = GetCacheDefinitionBool(DefinitionConstant.GenderShouldBeValidateForRegister),
                IsCodeRequired = GetCacheDefinitionBool(DefinitionConstant.CodeShouldBeValidateForRegister),
                IsDisplayNameRequired = GetCacheDefinitionBool(DefinitionConstant.DisplayNameShouldBeValidateForRegister),
                IsPersianFirstNameRequired = GetCacheDefinitionBool(DefinitionConstant.PersianNameShouldBeValidateForRegister),
                IsPersianLastNameRequired = GetCacheDefinitionBool(DefinitionConstant.PersianLastNameShouldBeValidateForRegister),
            });
        }

        #endregion

        #region Register
        /// <summary>
        /// Register 
        /// </summary>
        [HttpPost("Register")]
        [Anonymous]

        public IActionResult Register([FromBody] RegistertRequest request)
        {
            // Registration stays closed unless the definition converts to true. Convert.ToBoolean
            // gives false for null and throws on text other than true or false. This check runs
            // before the null-request check.
            if (!Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.RegitrationButtonActiveStatus)))
            {
                return BaseResult(new BaseResponse { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.RegistrationButtonActiveStatusIsInActive) });
            }
            // A missing body is answered with InvalidRequest rather than an exception.
            if (request == null)
            {
                return BaseResult(new BaseResponse { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InvalidRequest) });
            }

            // A non-zero branch in the body replaces the request-wide BaseRequest.BranchId. Both
            // the captcha key and the BaseRequest handed to AddUserByOwner then use that branch.
            if (request.BranchId != 0)
            {
                BaseRequest.BranchId = request.BranchId;
            }
            AddUserResponse response = new();

            // The captcha is checked only when CaptchaShouldBeShownInRegister is on.
            bool captchaStatus = GetCacheDefinitionBool(DefinitionConstant.CaptchaShouldBeShownInRegister);

            if (captchaStatus)
            {
                // Uses the same key format as GetCaptcha, built from the possibly replaced
                // BaseRequest.BranchId.
                string cacheKey = string.Format("Api-BranchId:{0}-Captcha:{1}", BaseRequest.BranchId, request.CaptchaId);
                string? captchaText = _cacheManager.Read<string>(cacheKey);

                // A missing or mismatched answer fails, using the same case-insensitive comparison
                // as Login.
                if (captchaText == null || !captchaText.Equals(request.CaptchaValue, StringComparison.CurrentCultureIgnoreCase))
                {
                    response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.CaptchaInvalid);
                    // A wrong answer removes the key, so the client must fetch a new image.
                    _cacheManager.Remove(cacheKey);
                    return BaseResult(response);
                }
            }

            // The service receives the form fields, the branch's validation switches, the password
            // and user-name patterns, the default role and department, the registration status and
            // the SMTP settings. Convert.ToInt32 gives 0 for a null role or department definition.
            // A DefaultRegistrationStatus that does not parse as an ERegistrationStatus name or
            // number falls back to Waiting, and a blank ActiveUserLimited becomes null.
            response = _userService.AddUserByOwner(new(BaseRequest)
            {
                Username = request.Username,
                DisplayName = request.DisplayName,
                Password = request.Password,
                FirstNameList = request.FirstNameList,
                LastNameList = request.LastNameList,
                Email = request.Email,
                CreateType = Framework.Enums.ESource.External,
                Mobile = request.Mobile,
                PassportNumber = request.PassportNumber,
                IdentificationNumber = request.IdentificationNumber,
                BirthDate = request.BirthDate,
                FatherName = request.FatherName,
                NationalCode = request.NationalCode,
                Gender = request.Gender == null ? null : (int?)request.Gender,
                IsUsernameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.UsernameShouldBeValidateForRegister)),
                IsEmailRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.EmailShouldBeValidateForRegister)),
                IsFirstNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.FirstNameShouldBeValidateForRegister)),
                IsLastNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.LastNameShouldBeValidateForRegister)),
                IsDisplayNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.DisplayNameShouldBeValidateForRegister)),
                IsPassportNumberRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.PasswordShouldBeValidateForRegister)),
                Code = request.Code,
                RegexPassword = GetCacheDefinition(DefinitionConstant.PasswordRegex),
                RegexUserName = GetCacheDefinition(DefinitionConstant.UsernameRegex),
                RoleId = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.DefaultRoleForRegister)),
                DepartmentId = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.DefaultDepartment)),
                RegistrationStatus = Enum.TryParse(GetCacheDefinition(DefinitionConstant.DefaultRegistrationStatus), out ERegistrationStatus registrationStatus) ? registrationStatus : ERegistrationStatus.Waiting,

                StudentUrl = GetCacheDefinition(DefinitionConstant.AddressOfStudentPanel),
                SmtpFrom = GetCacheDefinition(DefinitionConstant.SmtpFrom),
                EmailSubject = GetResourceValue(EBaseMessageStatusCode.ConfirmStudentRegistrationInSystem),
                SmtpPort = GetCacheDefinition(DefinitionConstant.SmtpPort),
                SmtpPassword = GetCacheDefinition(DefinitionConstant.SmtpPassword),
                SmtpUsername = GetCacheDefinition(DefinitionConstant.SmtpUsername),
                SmtpSenderName = GetCacheDefinition(DefinitionConstant.SmtpSenderName),
                SmtpHost = GetCacheDefinition(DefinitionConstant.SmtpHost),
                IsNationalCodeRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.NationalCodeShouldBeValidateForRegister)),
                IsMobileRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.MobileShouldBeValidateForRegister)),
                IsEnglishFirstNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.EnglishFirstNameShouldBeValidateForRegister)),
                IsFatherNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.FatherNameShouldBeValidateForRegister)),
                IsIdentificationNumberRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IdentificationNumberShouldBeValidateForRegister)),
                IsBirthDateRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.BirthDateShouldBeValidateForRegister)),
                IsGenderRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.GenderShouldBeValidateForRegister)),
                IsCodeRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.CodeShouldBeValidateForRegister)),
                IsEnglishLastNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.EnglishLastNameShouldBeValidateForRegister)),
                ActiveUserLimited = string.IsNullOrWhiteSpace(GetCacheDefinition(DefinitionConstant.ActiveUserLimited)) ? null : Convert.ToInt32(GetCacheDefinition(DefinitionConstant.ActiveUserLimited))
            });

            // Only a successful registration is logged, with the new user id as both user and
            // entity.
            if (response.MessageResponse.Success)
            {

                Rabbit.CreateActivityLog(BaseRequest, new()
                {
                    ActivityLogType = ERabbitMqActivityLogType.Register,
                    EntityType = ERabbitMqEntityTypeActivityLog.User,
                    TemplateId = Framework.Enums.ERabbitMqTemplateFactory.Register,
                    UserId = response.UserId,
                    EntityId = response.UserId
                });
            }
            return BaseResult(response);
        }

        #endregion

        #region RecoveryPassword
        /// <summary>
        /// check RecovePassword request
        /// </summary>
        /// <param name="request"> CheckRecovePasswordRequest</param>
        [HttpPost("CheckRecovePassword")]
        [Anonymous]
        public IActionResult CheckRecovePassword(CheckRecovePasswordRequest request)
        {
            // A new request is built around BaseRequest, keeping only the identity code from the
            // body. Convert.ToInt32 gives 0 for a null validity definition and throws on
            // non-numeric text.
            var response = _accountService.CheckRecovePassword(new CheckRecovePasswordRequest(BaseRequest)
            {
                IdentityCode = request.IdentityCode,
                ResetPasswordTokenValidityDuration = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.ResetPasswordTokenValidityDuration))
            });
            return BaseResult(response);
        }
        /// <summary>
        /// RecovePassword request
        /// </summary>
        [HttpPost("RecoveryPassword")]
        [Anonymous]
        public IActionResult RecoveryPassword(RecoveryPasswordRequest request)
        {
            // Created early so a failed captcha check has a response to return.
            RecoveryPasswordResponse response = new();

            // A zero branch falls back to the request's branch for the captcha key.
            if (request.BranchId == 0)
            {
                request.BranchId = BaseRequest.BranchId;
            }

            // The captcha is checked only when RecoveryPasswordCaptchaActiveStatus is on.
            bool captchaStatus = GetCacheDefinitionBool(DefinitionConstant.RecoveryPasswordCaptchaActiveStatus);

            if (captchaStatus)
            {
                // Rebuilds the GetCaptcha key from request.BranchId and the captcha id.
                string cacheKey = string.Format("Api-BranchId:{0}-Captcha:{1}", request.BranchId, request.CaptchaId);
                string? captchaText = _cacheManager.Read<string>(cacheKey);

                // A missing or mismatched answer fails. The key is then removed, so the client
                // must fetch a new image.
                if (captchaText == null || !captchaText.Equals(request.CaptchaValue, StringComparison.CurrentCultureIgnoreCase))
                {
                    response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.CaptchaInvalid);
                    _cacheManager.Remove(cacheKey);
                    return BaseResult(response);
                }
            }

            // Only the email is sent. The branch comes from BaseRequest; request.BranchId was used
            // only for the captcha key.
            response = _accountService.RecoveryPassword(new(BaseRequest)
            {
                Email = request.Email,
            });
            // In high-security mode the not-found status is replaced with another generic message,
            // so the reply no longer marks the email as unknown.
            if (response.MessageResponse.StatusCode == EBaseMessageStatusCode.EmailIsNotExist)
            {
                var highSecurity = Convert.ToBoolean(Framework.Setting.SandBoxManager.GetSettingInfo.HighSecurity);
                if (highSecurity)
                {
                    response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InCompleteSettingMyTehran);
                }
                return BaseResult(response);
            }
            // For a known email, the reset link is built from the student panel address, the fixed
            // "/recoverpassword/" path and the identity code from the service. A panel address P
            // and a code C give P/recoverpassword/C.
            if (response.MessageResponse.StatusCode == EBaseMessageStatusCode.EmailIsExist)
            {
                var baseStudentUrl = GetCacheDefinition(DefinitionConstant.AddressOfStudentPanel);
                var changePasswordLink = baseStudentUrl + "/recoverpassword/" + response.IdentityCode;
                // The HTML body holds a heading and an anchor whose href is the reset link. The
                // text is a fixed string, not a resource value.
                var emailBody = "<h4>برای تغییر رمزعبور خود بر روی لینک زیر کلیک نمائید</h4><a href='" + changePasswordLink + "'>لینک</a>";
                // Falls back to "ChangePassword" when no resource value exists for the subject.
                var emailSubject = GetResourceValue(EBaseMessageStatusCode.ChangePassword) ?? "ChangePassword";
                // The task from WaitAsync is discarded, so the response is sent without waiting
                // for the email. int.Parse needs SmtpPort to hold a number, or it throws before
                // anything is sent.
                _ = EmailHelper.SendEmail(new()
                {
                    UserEmail = request.Email,
                    SmtpFrom = GetCacheDefinition(DefinitionConstant.SmtpFrom),
                    EmailSubject = emailSubject,
                    EmailBody = emailBody,
                    SmtpPort = int.Parse(GetCacheDefinition(DefinitionConstant.SmtpPort)),
                    SmtpPassword = GetCacheDefinition(DefinitionConstant.SmtpPassword),
                    SmtpUsername = GetCacheDefinition(DefinitionConstant.SmtpUsername),
                    SmtpSenderName = GetCacheDefinition(DefinitionConstant.SmtpSenderName),
                    SmtpHost = GetCacheDefinition(DefinitionConstant.SmtpHost),
                }).WaitAsync(CancellationToken.None);

                // Outside development mode the identity code is cleared from the response, so the
                // reset code reaches the user only through the email.
                if (!Framework.Setting.SandBoxManager.GetSettingInfo.DevelopmentMode)
                    response.IdentityCode = null;
            }

            return BaseResult(response);
        }

        /// <summary>
        /// change password
        /// </summary>
        [HttpPost("ChangePassword")]
        [Anonymous]
        public IActionResult ChangePassword(ChangePasswordRequest request)
        {
            // The service receives the identity code and new password, the branch's password
            // pattern, and the token validity duration for checking the code's age.
            var response = _accountService.ChangePassword(new ChangePasswordRequest(BaseRequest)
            {
                Password = request.Password,
                IdentityCode = request.IdentityCode,
                RegexPassword = GetCacheDefinition(DefinitionConstant.PasswordRegex),
                ResetPasswordTokenValidityDuration = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.ResetPasswordTokenValidityDuration))
            });

            // The new password is pushed to the external provider only after a successful local
            // change. It is keyed by the user name the service returned, and the provider's status
            // is ignored.
            if (response.MessageResponse.Success)
            {
                ArasUpdatePasswordByUsername(response.UserName, request.Password, BaseRequest.BranchId);
            }

            return BaseResult(response);
        }

        /// <summary>
        /// Mirrors ArasLogin: the ArasUrl definition with an empty-string fallback, a new provider
        /// per call, and a null reply mapped to ArasRequestException.
        /// </summary>
        private Caldabex.LMS.Framework.Aras.Enum.ArasStatusCode ArasUpdatePasswordByUsername(string username, string password, int branchId)
        {
            string arasUrl = GetCacheDefinition(Framework.Enums.DefinitionConstant.ArasUrl) ?? "";
            Caldabex.LMS.Framework.Aras.ArasProvider _provider = new Caldabex.LMS.Framework.Aras.ArasProvider(arasUrl, (int)Framework.Enums.ECommunicationProtocol.HttpPost, branchId);

            Caldabex.LMS.Framework.Aras.Response.ArasAddUserResponse? arasResponse = _provider.UpdatePasswordByUsername(new Caldabex.LMS.Framework.Aras.Request.ArasUpdatePasswordRequest()
            {
                UserName = username,
                Password = password, BranchId = branchId,
            });
            if (arasResponse != null)
            {
                return arasResponse.StatusCode;
            }
            else
            {
                return Caldabex.LMS.Framework.Aras.Enum.ArasStatusCode.ArasRequestException;
            }

        }

        #endregion

        #region SSO

        /// <summary>
        ///  login with jam
        /// </summary>
        [HttpPost("JamSSo")]
        [Anonymous]
        public IActionResult JamSSo(JamSSoRequest request)
        {
            // The service receives the app code and token from the client, plus the SOAP address,
            // API key and validation key definitions.
            LoginResponse response = _accountService.JamSSo(new(BaseRequest,
                                                                request.AppCode,
                                                                request.Token,
                                                                GetCacheDefinition(DefinitionConstant.JamSsoSoapAddress),
                                                                GetCacheDefinition(DefinitionConstant.JamSsoApiKey),
                                                                GetCacheDefinition(DefinitionConstant.JamSsoValidationKey)));

            // Cookies are written only when the message reports success and a token came back. No
            // activity log is written on this path.
            if (response.MessageResponse.Success && response.Token != null)
            {
                SetDataLogin(response.Token, response.UserId);
            }

            return BaseResult(response);
        }
        /// <summary>
        ///  login with sima
        /// </summary>
        [HttpPost("LoginVeldania")]
        [Anonymous]
        public IActionResult LoginVeldania([FromBody] LoginVeldaniaRequest request)
        {
            // Only the default department, the SimaAddress definition and the client token are set
            // here. Branch and language travel inside BaseRequest.
            LoginResponse response = _accountService.LoginVeldania(new(BaseRequest)
            {
                DefaultDepartment = Converter.ConvertToInt32(GetCacheDefinition(DefinitionConstant.DefaultDepartment)),
                SimaAddress = GetCacheDefinition(DefinitionConstant.SimaAddress),
                Token = request.Token
            });

            // Applies the same failure rule and hidden-message handling as the other
            // single-sign-on logins.
            if (response.UserId <= 0 || string.IsNullOrWhiteSpace(response.Token))
            {
                if (Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.HidePasswordStatus)) && Framework.Setting.SandBoxManager.GetSettingInfo.HighSecurity)
                    response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InvalidCredential);
                else
                    response.MessageResponse = GenerateMessageResponse(response.MessageResponse.StatusCode);

                return BaseResult(response);
            }

            // Uses the shared SetDataLogin, so CurrentUser is set and the branch cookie takes
            // BaseRequest.BranchId.
            SetDataLogin(response.Token, response.UserId);

            // Logs the login under the user's id as entity, without a separate UserId.
            Rabbit.CreateActivityLog(BaseRequest, new()
            {
                ActivityLogType = ERabbitMqActivityLogType.LoginToSystemUsingSima,
                EntityType = ERabbitMqEntityTypeActivityLog.User,
                TemplateId = ERabbitMqTemplateFactory.LoginToSystemUsingSima,
                EntityId = response.UserId
            });

            return BaseResult(response);
        }

        /// <summary>
        /// get my government login url
        /// </summary>
        [Anonymous]
        [HttpGet("MyGovernmentLogin")]
        public IActionResult MyGovernmentLogin([FromQuery] string redirectUrl)
        {
            // The status definition must equal "true" ignoring case. Any other value, "1"
            // included, returns MyGovIsNotActive.
            if (!GetCacheDefinition(DefinitionConstant.MyGovActiveStatus).Equals("true", StringComparison.OrdinalIgnoreCase))
                return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.MyGovIsNotActive) });

            // Both values come from the branch definitions. There is no sandbox override here.
            string? ssoUrl = GetCacheDefinition(DefinitionConstant.MyGovSsoUrl);
            string? clientId = GetCacheDefinition(DefinitionConstant.MyGovClientId);

            // Only the address is required. A blank client id still produces a URL with an empty
            // client_id.
            if (string.IsNullOrWhiteSpace(ssoUrl))
                return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.MyGovIsNotActive) });


            // A slash is added only when the address lacks a trailing one, so "A/sso" and "A/sso/"
            // both become "A/sso/oauth2/authorize".
            var url = ssoUrl + (ssoUrl.EndsWith("/") ? "" : "/") + "oauth2/authorize";
            // Query values are appended without URL encoding. The client id and redirect URL go in
            // as given, redirect_uri gets "/MyGovernment" appended, and the scope keeps its
            // literal space.
            url += "?response_type=code";
            url += "&client_id=" + clientId;
            url += "&redirect_uri=" + redirectUrl + "/MyGovernment";
            url += "&scope=openid profile";
            // A new GUID is placed in state on each call.
            url += $"&state={Guid.NewGuid()}";

            // Returns the finished authorization URL with a Successfull message.
            return BaseResult(new GetMyGovResponse
            {
                MyGovernmentLoginUrl = url,
                MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Successfull)
            });
        }

        /// <summary>
        /// Sso my government Login
        /// </summary>
        [Anonymous]
        [HttpPost("MyGovernment")]
        public IActionResult MyGovernment([FromBody] LoginMyGovRequest request)
        {
            // A zero branch falls back to the request's branch.
            if (request.BranchId == 0)
            {
                request.BranchId = BaseRequest.BranchId;
            }

            // The active-status check is repeated here, so the callback fails once the feature is
            // switched off, even if a login URL was issued earlier.
            if (!GetCacheDefinition(DefinitionConstant.MyGovActiveStatus).Equals("true", StringComparison.OrdinalIgnoreCase))
                return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.MyGovIsNotActive) });

            // The client secret is read from the definitions and passed only to the service,
            // together with the code and redirect URL the client sent back.
            LoginResponse response = _accountService.LoginMyGovernment(new()
            {
                BranchId = request.BranchId,
                Code = request.Code,
                Language = BaseRequest.Language,
                RedirectUrl = request.RedirectUrl,
                SsoUrl = GetCacheDefinition(DefinitionConstant.MyGovSsoUrl),
                ClientId = GetCacheDefinition(DefinitionConstant.MyGovClientId),
                ClientSecret = GetCacheDefinition(DefinitionConstant.MyGovClientSecret),
                DefaultDepartment = Converter.ConvertToInt32(GetCacheDefinition(DefinitionConstant.DefaultDepartment)),
                DefaultRoleForRegister = Converter.ConvertToInt32(GetCacheDefinition(DefinitionConstant.DefaultRoleForRegister))
            });

            // Applies the same failure rule and hidden-message handling as the other
            // single-sign-on logins.
            if (response.UserId <= 0 || string.IsNullOrWhiteSpace(response.Token))
            {
                if (Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.HidePasswordStatus)) && Framework.Setting.SandBoxManager.GetSettingInfo.HighSecurity)
                    response.MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.InvalidCredential);
                else
                    response.MessageResponse = GenerateMessageResponse(response.MessageResponse.StatusCode);

                return BaseResult(response);
            }

            // Cookies are written inline with request.BranchId for the branch cookie. CurrentUser
            // is not set.
            CookieManager.Write(new()
            {
                Key = "Token",
                Value = response.Token,
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneDay
            });
            CookieManager.Write(new()
            {
                Key = "BranchId",
                Value = request.BranchId.ToString(),
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneWeek
            });
            CookieManager.Write(new()
            {
                Key = "Language",
                Value = ((int)BaseRequest.Language).ToString(),
                IsHttpOnly = true,
                SameSiteMode = SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.OneWeek
            });

            // Logs the login with the user id in both UserId and EntityId.
            Rabbit.CreateActivityLog(BaseRequest, new()
            {
                ActivityLogType = ERabbitMqActivityLogType.LoginToSystemUsingMyGov,
                EntityType = ERabbitMqEntityTypeActivityLog.User,
                TemplateId = ERabbitMqTemplateFactory.LoginToSystemUsingMyGov,
                UserId = response.UserId,
                EntityId = response.UserId
            });

            return BaseResult(response);
        }

        #endregion
    }

}
