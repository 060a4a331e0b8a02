using Framework.Base;

namespace Service;

/// <summary>
/// Base of the service requests: the caller's BaseRequest (branch, language, signed-in user, client addresses)
/// copied into the request beside the request's own members. A request an action binds also has a parameterless
/// constructor, so that it doubles as the HTTP model.
/// </summary>
public abstract class BaseServiceRequest : BaseRequest
{
    protected BaseServiceRequest()
    {
    }

    protected BaseServiceRequest(BaseRequest baseRequest)
    {
        BranchId = baseRequest.BranchId;
        Language = baseRequest.Language;
        CurrentUser = baseRequest.CurrentUser;
        BrowserIp = baseRequest.BrowserIp;
        Forwarded = baseRequest.Forwarded;
        LocalIpAddress = baseRequest.LocalIpAddress;
        RemoteIpAddress = baseRequest.RemoteIpAddress;
        ProxyUserIp = baseRequest.ProxyUserIp;
        UserAgent = baseRequest.UserAgent;
        IdentityName = baseRequest.IdentityName;
    }
}
