/*
 * Carries only base request data; its branch selects the languages listed.
 */
using Framework.Base;

namespace Service.Language.Language.Request;

public class LanguageRequest : BaseServiceRequest
{
    public LanguageRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
