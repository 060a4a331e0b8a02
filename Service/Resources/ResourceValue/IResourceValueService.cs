using Service.Resources.ResourceValue.Request;
using Service.Resources.ResourceValue.Response;

namespace Service.Resources.ResourceValue;

public interface IResourceValueService
{
    /// <summary>
    /// The branch's resource texts (key and value) in the request's language.
    /// </summary>
    GetResourceValueLanguageResponse GetResourceValueLanguage(GetResourceValueLanguageRequest request);
}
