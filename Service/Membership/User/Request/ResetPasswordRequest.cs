/*
 * Used by ChangePassword, which checks OldPassword against the signed-in user's password, then
 * Password against ConfirmPassword, then Password against RegexPassword, in that order.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class ResetPasswordRequest : BaseServiceRequest
{
    public ResetPasswordRequest()
    {
    }

    public ResetPasswordRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string OldPassword { get; set; }
    public string Password { get; set; }
    public string ConfirmPassword { get; set; }
    public string RegexPassword { get; set; }
}
