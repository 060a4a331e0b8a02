using Framework.Cookie.Request;

namespace Framework.Cookie;

/// <summary>
/// The current request's cookies and the response's cookie changes.
/// </summary>
public interface ICookieManager
{
    void Write(CookieWriteRequest request);
    /// <summary>
    /// The request's cookie value, or null when it has none.
    /// </summary>
    string Read(string key);
    void Remove(string key);
}
