using Framework.Base;

namespace Service.Membership.User.Request;

public class GetUserListRequest : BaseServiceRequest
{
    public GetUserListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>Part of the user name, first or last name; empty lists every user of the branch.</summary>
    public string UserName { get; set; }
}
