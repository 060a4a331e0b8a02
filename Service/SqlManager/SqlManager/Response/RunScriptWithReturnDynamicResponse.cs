namespace Service.SqlManager.SqlManager.Response;

/// <summary>
/// The rows the script selects, each a column-name to value map.
/// </summary>
public class RunScriptWithReturnDynamicResponse : ListResponse<dynamic>
{
}
