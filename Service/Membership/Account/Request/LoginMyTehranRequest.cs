namespace Service.Membership.Account.Request;

public class LoginMyTehranRequest : BaseServiceRequest
{
    public LoginMyTehranRequest()
    {
    }

    public string Code { get; set; }
    /// <summary>Bound: the address the sign-in service returned to; for the service, the sign-in service's address.</summary>
    public string Url { get; set; }
    public string RedirectUri { get; set; }
    public string ClientId { get; set; }
    public string ClientSecret { get; set; }
    /// <summary>Department and role of a user the sign-in service knows and the branch not yet.</summary>
    public int DefaultDepartment { get; set; }
    public int DefaultRoleForRegister { get; set; }
}
