/*
 * Lists the available languages and stores a chosen language id in a session cookie, but only
 * after checking that id against the list for the relevant branch. Both actions are anonymous.
 */
using Api.Base;
using Framework;
using Framework.Base;
using Microsoft.AspNetCore.Mvc;
using Service.Language.Language;

namespace Api.Areas.Language
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class LanguageController : BaseApi
    {
        #region Field

        private readonly ILanguageService _languageService;

        #endregion

        #region Constructor

        public LanguageController(ILanguageService languageService)
        {
            _languageService = languageService;
        }

        #endregion

        #region Method

        [HttpGet("GetLanguageList")]
        [AnonymousAttribute]
        public IActionResult GetLanguageList()
        {
            return BaseResult(_languageService.GetLanguageList(new Service.Language.Language.Request.LanguageRequest(BaseRequest)));
        }

        [HttpPost("SetLanguage")]
        [AnonymousAttribute]
        public IActionResult SetLanguage([FromBody]Service.Language.Language.Request.SetLanguageRequest request)
        {
            // A BranchId of 0 keeps the branch already in BaseRequest; any other value overwrites
            // it, so the list below is read for the requested branch.
            if (request.BranchId != 0)
            {
                BaseRequest.BranchId = request.BranchId;
            }
            var language = _languageService.GetLanguageList(new Service.Language.Language.Request.LanguageRequest(BaseRequest));
            // All is true for an empty list, so when a branch has no languages every choice is
            // refused with NOT_FOUND.
            if (language.Languages.All(a=>a.LanguageId != request.LanguageId))
            {
                return BaseResult(new d<BaseMessage>(GenerateMessageResponse(Framework.Enums.EBaseMessageStatusCode.NOT_FOUND)));
            }
            // The id is stored as a session cookie with HttpOnly and SameSite=Strict; nothing else
            // about the caller changes.
            CookieManager.Write(new Framework.Cookie.Request.CookieWriteRequest()
            {
                Key = "Language",
                Value = request.LanguageId.ToString(),
                IsHttpOnly = true,
                SameSiteMode = Microsoft.AspNetCore.Http.SameSiteMode.Strict,
                ExpireTime = Framework.Cookie.ECookieTime.Session
            });
            return BaseResult(new d<BaseMessage>(GenerateMessageResponse(Framework.Enums.EBaseMessageStatusCode.OPERLAY_SUCCESS)));
        }

        #endregion
    }
}
