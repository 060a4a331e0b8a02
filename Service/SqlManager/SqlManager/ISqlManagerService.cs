using Service.SqlManager.SqlManager.Request;
using Service.SqlManager.SqlManager.Response;

namespace Service.SqlManager.SqlManager;

public interface ISqlManagerService
{
    /// <summary>
    /// Runs the script on the main database and returns the rows it selects. The caller decides whether scripts
    /// may run (the AllowRunScript setting).
    /// </summary>
    RunScriptWithReturnDynamicResponse RunScriptWithReturnDynamic(RunScriptWithReturnDynamicRequest request);
}
