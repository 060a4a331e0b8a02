/*
 * Carries only the base request; its branch and signed-in user select the role operations.
 */
using Framework.Base;

namespace Service.Membership.Role.Request;

public class GetRoleOperationListRequest : BaseServiceRequest
{
    public GetRoleOperationListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
