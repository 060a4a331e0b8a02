/*
 * Names a branch user and new names for UpdateJamUser. First and last name always replace the
 * stored ones, while a blank UserName keeps the stored user name.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class UpdateJamUserRequest : BaseServiceRequest
{
    public UpdateJamUserRequest()
    {
    }

    public UpdateJamUserRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int UserId { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string UserName { get; set; }
}
