/*
 * Asks for the signed-in user's profile without biography, points, badge, lesson count or e-mail.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class GetUserProfileRequest : UserCdnRequest
{
    public GetUserProfileRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
