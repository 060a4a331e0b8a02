using Framework.Base;

namespace Service.Membership.User.Request;

public class AddUserRequest : UserFieldsRequest
{
    public AddUserRequest()
    {
    }

    protected AddUserRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string Username { get; set; }
    public string Password { get; set; }
    /// <summary>The user is asked to change the password after signing in.</summary>
    public bool ChangePasswordAfterLogin { get; set; }
}
