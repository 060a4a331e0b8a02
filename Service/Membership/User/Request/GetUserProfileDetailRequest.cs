/*
 * Asks for the signed-in user's own profile with the detail fields, e-mail included.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class GetUserProfileDetailRequest : UserCdnRequest
{
    public GetUserProfileDetailRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
