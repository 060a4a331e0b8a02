using Framework.Base;
using Framework.Enums;

namespace Service.Membership.Account.Request;

public class LoginByTokenRequest : BaseServiceRequest
{
    public LoginByTokenRequest()
    {
    }

    public LoginByTokenRequest(BaseRequest baseRequest, string identityCode) : base(baseRequest)
    {
        IdentityCode = identityCode;
    }

    /// <summary>The code the user was given (Membership.User.IdentityCode); it is used once.</summary>
    public string IdentityCode { get; set; }
    public ELoginByTokenType? Type { get; set; }
    /// <summary>The user of a single sign-on another system vouched for.</summary>
    public string Username { get; set; }
}
