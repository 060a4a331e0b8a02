/*
 * Names the branch user DeleteUser removes, together with its roles, departments, detail, profile
 * rows, branch links and name translations.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class DeleteUserRequest : BaseServiceRequest
{
    public DeleteUserRequest()
    {
    }

    public DeleteUserRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int UserId { get; set; }
}
