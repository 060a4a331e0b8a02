/*
 * Carries a new password, and a password pattern, for the user of a password-recovery code, adding
 * both to that code's check request.
 */
using Framework.Base;

namespace Service.Membership.Account.Request;

public class ChangePasswordRequest : CheckRecovePasswordRequest
{
    public ChangePasswordRequest()
    {
    }

    public ChangePasswordRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string Password { get; set; }
    public string RegexPassword { get; set; }
}
