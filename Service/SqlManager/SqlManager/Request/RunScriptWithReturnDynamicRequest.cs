namespace Service.SqlManager.SqlManager.Request;

/// <summary>
/// A script to run; the message is given in the branch (BranchId) and language (LanguageId) the caller names.
/// </summary>
public class RunScriptWithReturnDynamicRequest : BaseServiceRequest
{
    public int LanguageId { get; set; }
    public string SqlQuery { get; set; }
}
