/*
 * Serves one hidden endpoint that runs a posted SQL script through ISqlManagerService and returns
 * the data it produces. Before the call, a missing branch or an unsupported language in the
 * request is filled in from the current request context.
 */
using Framework.Enums;
using Framework.Setting;
using Microsoft.AspNetCore.Mvc;
using Service.SqlManager.SqlManager;
using Service.SqlManager.SqlManager.Request;
using Service.SqlManager.SqlManager.Response;

namespace Api.Areas.SqlManager;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "Hidden")]
public class SqlManagerController : BaseApi
{
    #region Constructor

    private readonly ISqlManagerService _sqlManagerService;

    public SqlManagerController(ISqlManagerService sqlManagerService)
    {
        _sqlManagerService = sqlManagerService;
    }

    #endregion

    #region RunScriptWithReturnDynamic

    /// <summary>
    /// اجرای اسکریپت و برگرداندن داده های حاصل از اجرای آن
    /// </summary>
    [HttpPost("RunScriptWithReturnDynamic")]
    public IActionResult RunScriptWithReturnDynamic([FromBody] RunScriptWithReturnDynamicRequest request)
    {
        // A zero or negative BranchId is replaced by the caller's branch.
        if (request.BranchId <= 0)
        {
            request.BranchId = BaseRequest.BranchId;
        }

        // Only Fa and En are accepted; any other language id is replaced by the current request's
        // language.
        if (request.LanguageId != (int)ELanguageType.Fa && request.LanguageId != (int)ELanguageType.En)
        {
            request.LanguageId = (int)BaseRequest.Language;
        }

        //بازیابی از کش مقدار تعریفی مجاز بودن اجرای اسکریپت در مرکز پشتیبانی
        string value = GetCacheDefinition(DefinitionConstant.AllowRunScript);
        // The script runs only when the query is not blank and the AllowRunScript setting is true;
        // a blank query also ends in AccessDenyResult.
        if (!String.IsNullOrWhiteSpace(request.SqlQuery) && SandBoxManager.GetSettingInfo.AllowRunScript)
        {
            RunScriptWithReturnDynamicResponse response = _sqlManagerService.RunScriptWithReturnDynamic(request);
            return BaseResult(response);
        }

        return AccessDenyResult();
    }

    #endregion
}
