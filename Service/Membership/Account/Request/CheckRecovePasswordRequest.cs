/*
 * Carries a password-recovery code and its lifetime in minutes. The code is checked with this
 * request, and ChangePasswordRequest inherits both.
 */
using Framework.Base;

namespace Service.Membership.Account.Request;

public class CheckRecovePasswordRequest : BaseServiceRequest
{
    public CheckRecovePasswordRequest()
    {
    }

    public CheckRecovePasswordRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string IdentityCode { get; set; }
    /// <summary>Minutes a password-recovery code lasts.</summary>
    public int ResetPasswordTokenValidityDuration { get; set; }
}
