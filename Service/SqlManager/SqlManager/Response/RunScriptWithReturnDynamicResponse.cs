using Framework.Base;

namespace Service.SqlManager.SqlManager.Response;

public class RunScriptWithReturnDynamicResponse : BaseResponse
{
    /// <summary>
    /// The rows, each a column-name to value map.
    /// </summary>
    public List<dynamic> Items { get; set; }
}
