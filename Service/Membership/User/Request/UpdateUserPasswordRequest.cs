/*
 * Sets a branch user's password by user name, with no old-password check; a null UserName is
 * looked up as an empty string.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class UpdateUserPasswordRequest : BaseServiceRequest
{
    public UpdateUserPasswordRequest()
    {
    }

    public UpdateUserPasswordRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string UserName { get; set; }
    public string Password { get; set; }
    public string RegexPassword { get; set; }
}
