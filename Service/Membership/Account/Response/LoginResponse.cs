using Framework.Base;

namespace Service.Membership.Account.Response;

/// <summary>
/// A login: the user and his token when it succeeded, else only the message.
/// </summary>
public class LoginResponse : BaseResponse
{
    public int UserId { get; set; }
    /// <summary>The login token (Framework.Security.Auth) the Api keeps in the Token cookie.</summary>
    public string Token { get; set; }
    public string Name { get; set; }
    public string Family { get; set; }
    /// <summary>Set by the Api when it refused the login before asking the service (captcha, account service).</summary>
    public bool CheckActivityLogStatus { get; set; }
}
