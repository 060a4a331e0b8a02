/*
 * Adds to the shared user fields the id of the branch user an administrator updates; UpdateUser
 * answers RecordNotFound when that id is not in the branch.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class UpdateUserRequest : UserFieldsRequest
{
    public UpdateUserRequest()
    {
    }

    protected UpdateUserRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int UserId { get; set; }
}
