/*
 * Reads and writes cookies through the current HttpContext; with no context, writes and removes do
 * nothing and reads return null.
 */
using Framework.Cookie.Request;
using Microsoft.AspNetCore.Http;

namespace Framework.Cookie;

public class CookieManager : ICookieManager
{
    private readonly IHttpContextAccessor _httpContextAccessor;

    public CookieManager(IHttpContextAccessor httpContextAccessor)
    {
        _httpContextAccessor = httpContextAccessor;
    }

    public void Write(CookieWriteRequest request)
    {
        var options = new CookieOptions { HttpOnly = request.IsHttpOnly, SameSite = request.SameSiteMode };
        // ExpireTime counts minutes: OneDay expires now + 1440 minutes, while Session (0) leaves
        // Expires unset so the browser drops the cookie with its session.
        if (request.ExpireTime != ECookieTime.Session)
            options.Expires = DateTimeOffset.Now.AddMinutes((int)request.ExpireTime);
        _httpContextAccessor.HttpContext?.Response.Cookies.Append(request.Key, request.Value ?? "", options);
    }

    public string Read(string key) => _httpContextAccessor.HttpContext?.Request.Cookies[key];

    public void Remove(string key) => _httpContextAccessor.HttpContext?.Response.Cookies.Delete(key);
}
