namespace Service.Membership.Account.Request;

public class LoginMyGovRequest : BaseServiceRequest
{
    public LoginMyGovRequest()
    {
    }

    public string Code { get; set; }
    public string RedirectUrl { get; set; }
    public string SsoUrl { get; set; }
    public string ClientId { get; set; }
    public string ClientSecret { get; set; }
    /// <summary>Department and role of a user the sign-in service knows and the branch not yet.</summary>
    public int DefaultDepartment { get; set; }
    public int DefaultRoleForRegister { get; set; }
}
