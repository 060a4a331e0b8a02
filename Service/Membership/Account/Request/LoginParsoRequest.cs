namespace Service.Membership.Account.Request;

public class LoginParsoRequest : BaseServiceRequest
{
    public LoginParsoRequest()
    {
    }

    public string Ticket { get; set; }
    public string RedirectUri { get; set; }
    public string ParsoSsoUrl { get; set; }
    /// <summary>Department and role of a user the sign-in service knows and the branch not yet.</summary>
    public int DefaultDepartment { get; set; }
    public int DefaultRoleForRegister { get; set; }
}
