namespace Service.Language.Language.Request;

/// <summary>
/// The body of LanguageController.SetLanguage: the language to set (and BranchId, when not 0, the branch).
/// </summary>
public class SetLanguageRequest : BaseServiceRequest
{
    public int LanguageId { get; set; }
}
