/*
 * The inputs CookieManager.Write turns into one response cookie and its options.
 */
using Microsoft.AspNetCore.Http;

namespace Framework.Cookie.Request;

public class CookieWriteRequest
{
    public string Key { get; set; }
    public string Value { get; set; }
    public bool IsHttpOnly { get; set; }
    public SameSiteMode SameSiteMode { get; set; }
    public ECookieTime ExpireTime { get; set; }
}
