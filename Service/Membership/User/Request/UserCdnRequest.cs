using Framework.Base;

namespace Service.Membership.User.Request;

public abstract class UserCdnRequest : BaseServiceRequest
{

    protected UserCdnRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>Address of the CDN that serves the branch's files (profile pictures).</summary>
    public string CdnUrl { get; set; }
}
