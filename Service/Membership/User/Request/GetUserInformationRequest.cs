/*
 * Asks for the signed-in user's editable information; CdnUrl is used to build the picture's
 * address.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class GetUserInformationRequest : UserCdnRequest
{
    public GetUserInformationRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
