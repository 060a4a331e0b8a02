using Framework.Base;

namespace Service.Membership.User.Request;

public class UpdateUserImageUrlRequest : BaseServiceRequest
{
    public UpdateUserImageUrlRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>File name of the picture on the CDN.</summary>
    public string Image { get; set; }
}
