/*
 * Request for a branch's disabled modules; it holds only the copied base request.
 */
using Framework.Base;

namespace Service.Basic.DisabledModule.Request;

public class DisabledModuleRequest : BaseServiceRequest
{
    public DisabledModuleRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
