/*
 * Carries only base request data, which supplies the signed-in user and the branch.
 */
using Framework.Base;

namespace Service.LMS.Term.Request;

public class GetUserTermListRequest : BaseServiceRequest
{
    public GetUserTermListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
