using Framework.Base;

namespace Service.Membership.Account.Response;

public class SSOResponse : BaseResponse
{
    /// <summary>The page to open once signed in.</summary>
    public string Link { get; set; }
}
