using Framework.Enums;

namespace Framework.Base;

/// <summary>
/// What every service call is told about the request: branch, language, signed-in user and client addresses.
/// </summary>
public class BaseRequest
{
    public int BranchId { get; set; }
    public ELanguage Language { get; set; }
    /// <summary>
    /// Null for an anonymous request.
    /// </summary>
    public CurrentUserModel CurrentUser { get; set; }
    public string BrowserIp { get; set; }
    public string Forwarded { get; set; }
    public string LocalIpAddress { get; set; }
    public string RemoteIpAddress { get; set; }
    public string ProxyUserIp { get; set; }
    public string UserAgent { get; set; }
    public string IdentityName { get; set; }
}
