/*
 * Base controller for the API. Before each action it resolves the per-request utilities from the
 * request's service provider and builds BaseRequest from cookies and headers through
 * ICurrentUserManager. It then rejects any action without AnonymousAttribute when no current user
 * was found. After a non-anonymous action it rewrites the Token, Language and BranchId cookies
 * from that BaseRequest, so the user, language and branch carry over to the next request. The
 * protected helpers for derived controllers all read the BaseRequest built here, so they only make
 * sense once OnActionExecuting has run.
 */
using System.Linq;
using Api.Utility;
using Api.Utility.BranchSetting;
using Api.Utility.CurrentUserManager;
using Api.Utility.Resource;
using Framework;
using Framework.Base;
using Framework.Cache;
using Framework.Cookie;
using Framework.Cookie.Request;
using Framework.Enums;
using Framework.Security;
using Api.Security;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.DependencyInjection;

namespace Api
{
    [ApiController]
    [MiddlewareFilter(typeof(JwtMiddlewareAnnotation))]
    public abstract class BaseApi : Controller
    {
        /// <summary>
        /// Assigned in OnActionExecuting rather than in the constructor, so this and _branchSetting
        /// are null until an action starts.
        /// </summary>
        private ICurrentUserManager _currentUserManager;
        private IBranchSetting _branchSetting;
        protected ICookieManager CookieManager;
        protected ICacheManager CacheManager;

        public override void OnActionExecuting(ActionExecutingContext context)
        {
            _currentUserManager = HttpContext.RequestServices.GetService<ICurrentUserManager>();
            _branchSetting = HttpContext.RequestServices.GetService<IBranchSetting>();
            CookieManager = HttpContext.RequestServices.GetService<ICookieManager>();
            CacheManager = HttpContext.RequestServices.GetService<ICacheManager>();

            // Replaces the empty BaseRequest field with one built from this request's cookies and
            // headers. CurrentUser is whatever Auth.FetchUser returned for the Token cookie, and
            // null means no signed-in user.
            BaseRequest = _currentUserManager.SetBaseRequest(HttpContext);

            // Only attributes on the action method are checked, and only by exact type, so an
            // attribute derived from AnonymousAttribute or one placed on the controller class does
            // not count.
            var isAnonymous = context.ActionDescriptor is ControllerActionDescriptor
                              && ((ControllerActionDescriptor) context.ActionDescriptor).MethodInfo
                              .GetCustomAttributes(true).Any(a => a.GetType() == typeof(AnonymousAttribute));
            if (!isAnonymous && BaseRequest.CurrentUser == null)
            {
                // Setting Result short-circuits the action, so the JSON from AccessDenyResult is
                // returned instead. Because CurrentUser is null here, that JSON carries the Login
                // status code.
                context.Result = AccessDenyResult();
                return;
            }

            base.OnActionExecuting(context);
        }

        public override void OnActionExecuted(ActionExecutedContext context)
        {
            // Uses the same method-level, exact-type check as OnActionExecuting, so anonymous
            // actions leave every cookie untouched.
            var isAnonymous = context.ActionDescriptor is ControllerActionDescriptor
                              && ((ControllerActionDescriptor) context.ActionDescriptor).MethodInfo
                              .GetCustomAttributes(true).Any(a => a.GetType() == typeof(AnonymousAttribute));
            if (!isAnonymous)
            {
                if (BaseRequest.CurrentUser != null)
                {
                    // A fresh token is built from the user's id and names after each non-anonymous
                    // action that had a user. It is stored as an HTTP-only, strict SameSite cookie
                    // named Token, which JwtMiddleware reads on the next request.
                    var token = Auth.CreateJwtToken(BaseRequest.CurrentUser.UserId, BaseRequest.CurrentUser.UserName,
                        BaseRequest.CurrentUser.Name, BaseRequest.CurrentUser.Family);
                    CookieManager.Write(new CookieWriteRequest
                    {
                        Key = "Token", Value = token, IsHttpOnly = true, SameSiteMode = SameSiteMode.Strict,
                        ExpireTime = ECookieTime.Day
                    });
                }

                // Language is stored as its integer value, the form SetBaseRequest parses back
                // with Convert.ToInt32.
                CookieManager.Write(new CookieWriteRequest
                {
                    Key = "Language", Value = ((int) BaseRequest.Language).ToString(), IsHttpOnly = true,
                    SameSiteMode = SameSiteMode.Strict, ExpireTime = ECookieTime.Day
                });
                CookieManager.Write(new CookieWriteRequest
                {
                    Key = "BranchId", Value = BaseRequest.BranchId.ToString(), IsHttpOnly = true,
                    SameSiteMode = SameSiteMode.Strict, ExpireTime = ECookieTime.Day
                });
            }

            base.OnActionExecuted(context);
        }

        /// <summary>
        /// Resolves IResource on every call, and the message text depends on BaseRequest's branch
        /// and language.
        /// </summary>
        protected BaseMessage GenerateMessageResponse(EBaseMessageStatusCode baseMessageStatusCode = EBaseMessageStatusCode.DefaultSuccess)
        {
            var resourceLanguageUtility = HttpContext.RequestServices.GetService<IResource>();
            return resourceLanguageUtility.GenerateMessageResponse(BaseRequest, baseMessageStatusCode);
        }

        protected string GetResourceValue(EBaseMessageStatusCode baseMessageStatusCode)
        {
            var resourceLanguageUtility = HttpContext.RequestServices.GetService<IResource>();
            return resourceLanguageUtility.GetResourceValue(BaseRequest, baseMessageStatusCode);
        }

        protected string GetCacheDefinition(DefinitionConstant definition)
        {
            return _branchSetting.GetCacheDefinition(BaseRequest, definition);
        }

        protected bool GetCacheDefinitionBool(DefinitionConstant definition)
        {
            return _branchSetting.GetCacheDefinitionBool(BaseRequest, definition);
        }

        protected IActionResult BaseResult(object getResponse)
        {
            return new JsonResult(getResponse);
        }

        /// <summary>
        /// The cast to object selects the JsonResult overload above; without the cast this overload
        /// would call itself.
        /// </summary>
        protected IActionResult BaseResult(BaseResponse getResponse) => BaseResult((object) getResponse);

        /// <summary>
        /// Separates a missing login from a refused permission: no CurrentUser yields the Login
        /// message, and otherwise the result is AccessDenied. Both come back as a BaseErrorDto JSON
        /// body, not as an error status code.
        /// </summary>
        protected IActionResult AccessDenyResult()
        {
            if (BaseRequest.CurrentUser == null)
            {
                return BaseResult(new BaseErrorDto<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.Login)));
            }

            return BaseResult(new BaseErrorDto<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.AccessDenied)));
        }

        protected Framework.AdobeConnect.AdobeConnectConection GetAdobeConnectConection(int? presentedLessonId = 0)
        {
            return _branchSetting.GetAdobeConnectConection(BaseRequest, presentedLessonId);
        }

        /// <summary>
        /// Delegates to ICurrentUserManager with this request's BaseRequest, which returns false
        /// when there is no current user.
        /// </summary>
        protected bool HasAccess(int entityId, EEntityType entityType, EOperation operation)
        {
            return _currentUserManager.HasAccess(BaseRequest, entityId, entityType, operation);
        }

        /// <summary>
        /// The integer overloads cast straight to the enums with no range check, so an undefined
        /// value such as 99 is passed on unchanged.
        /// </summary>
        protected bool HasAccess(int entityId, EEntityType entityType, int operation) => HasAccess(entityId, entityType, (EOperation) operation);

        protected bool HasAccess(int entityId, int entityType, int operation) => HasAccess(entityId, (EEntityType) entityType, (EOperation) operation);

        protected bool IsModuleDisabled(EModules module, int branchId)
        {
            return _currentUserManager.IsModuleDisabled(module, branchId);
        }



        #region Property

        /// <summary>
        /// Starts as an empty request so the field is not null before the first action, and
        /// OnActionExecuting replaces it for each action.
        /// </summary>
        protected BaseRequest BaseRequest = new BaseRequest();

        #endregion
    }
}
