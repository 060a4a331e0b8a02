/*
 * FAQ list request; the branch comes from the base request.
 */
using Framework.Base;

namespace Service.Faq.Request;

public class GetFaqListRequest : BaseServiceRequest
{
    public GetFaqListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
