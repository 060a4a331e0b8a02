using Service.Language.Language.Request;
using Service.Language.Language.Response;

namespace Service.Language.Language;

public interface ILanguageService
{
    /// <summary>
    /// The languages the branch offers (Language.LanguageBranch).
    /// </summary>
    GetLanguageListResponse GetLanguageList(LanguageRequest request);
}
