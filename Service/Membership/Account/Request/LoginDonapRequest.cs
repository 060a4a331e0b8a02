namespace Service.Membership.Account.Request;

public class LoginDonapRequest : BaseServiceRequest
{
    public LoginDonapRequest()
    {
    }

    public string Ticket { get; set; }
    public string RedirectUrl { get; set; }
    public string DonapSsoUrl { get; set; }
    /// <summary>Department and role of a user the sign-in service knows and the branch not yet.</summary>
    public int DefaultDepartment { get; set; }
    public int DefaultRoleForRegister { get; set; }
}
