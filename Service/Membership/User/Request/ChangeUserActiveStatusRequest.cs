/*
 * Names the branch user whose IsActive flag ChangeUserActiveStatus sets; an id not found in the
 * request's branch gets RecordNotFound.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class ChangeUserActiveStatusRequest : BaseServiceRequest
{
    public ChangeUserActiveStatusRequest()
    {
    }

    public ChangeUserActiveStatusRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int UserId { get; set; }
    public bool IsActive { get; set; }
}
