using Framework.Base;
using Framework.Enums;

namespace Service.Resources.ResourceValue.Request;

public class GetResourceValueLanguageRequest : BaseServiceRequest
{
    /// <summary>
    /// The texts are read in the given language, which becomes the request's Language.
    /// </summary>
    public GetResourceValueLanguageRequest(BaseRequest baseRequest, ELanguage language) : base(baseRequest)
    {
        Language = language;
    }
}
