/*
 * Asks for a user's profile with the detail fields but never the e-mail, even when UserId is null
 * and falls back to the signed-in user.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class GetOtherUserProfileRequest : UserCdnRequest
{
    public GetOtherUserProfileRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>Null: the signed-in user.</summary>
    public int? UserId { get; set; }
}
