using System.Xml.Linq;
using Service.VirtualClass.Meeting.Dtos;
using Service.VirtualClass.Meeting.Request;

namespace Service.VirtualClass.Meeting;

/// <summary>
/// The calls the meetings make to an Adobe Connect server's XML web services ({BaseUrl}/api/xml?action=…): a call
/// succeeds when its results hold status code "ok"; a login's session (the BREEZESESSION cookie) is sent as the
/// session parameter of later calls and of the links that sign a user in.
/// </summary>
internal sealed class AdobeConnectClient : IDisposable
{
    private readonly HttpClient _httpClient = new(new HttpClientHandler { UseCookies = false });
    private readonly string _baseUrl;

    public AdobeConnectClient(string baseUrl)
    {
        _baseUrl = baseUrl?.TrimEnd('/');
    }

    /// <summary>
    /// The session of the account, or null when the login fails.
    /// </summary>
    public string Login(string login, string password)
    {
        var (results, response) = Send(null, "login", ("login", login), ("password", password));
        return results == null || !response.Headers.TryGetValues("Set-Cookie", out var cookies)
            ? null
            : cookies.Select(a => a.Split(';')[0].Split('=', 2)).FirstOrDefault(a => a[0] == "BREEZESESSION")?[1];
    }

    /// <summary>
    /// Signs the request's user in, with the admin session first making his account when missing (login = the
    /// request's UserName, his name from the current user) and giving it the permission on each SCO (meeting or
    /// recording). Null when a call fails.
    /// </summary>
    public string UserSession(string adminSession, AdobeConnectRequest request, string permission, params string[] scoIds)
    {
        var user = request.CurrentUser;
        var principal = Call(adminSession, "principal-list", ("filter-login", request.UserName))?.Descendants("principal").FirstOrDefault()
                        ?? Call(adminSession, "principal-update", ("login", request.UserName), ("password", request.Password),
                            ("first-name", string.IsNullOrWhiteSpace(user.Name) ? request.UserName : user.Name),
                            ("last-name", string.IsNullOrWhiteSpace(user.Family) ? request.UserName : user.Family),
                            ("type", "user"), ("has-children", "0"))?.Element("principal");
        var principalId = principal?.Attribute("principal-id")?.Value;
        if (principalId == null || scoIds.Any(scoId =>
                Call(adminSession, "permissions-update", ("acl-id", scoId), ("principal-id", principalId), ("permission-id", permission)) == null))
        {
            return null;
        }

        return Login(request.UserName, request.Password);
    }

    /// <summary>
    /// The recordings (archives) of a meeting.
    /// </summary>
    public IEnumerable<RecordedMeetingDto> Recordings(string adminSession, string meetingScoId) =>
        Call(adminSession, "sco-contents", ("sco-id", meetingScoId), ("filter-icon", "archive"))?.Descendants("sco").Select(a =>
        {
            var dateBegin = DateTimeOffset.Parse(a.Element("date-begin")!.Value).LocalDateTime;
            var dateEnd = DateTimeOffset.Parse(a.Element("date-end")!.Value).LocalDateTime;
            return new RecordedMeetingDto
            {
                ScoId = a.Attribute("sco-id")?.Value, Name = a.Element("name")?.Value, Url = a.Element("url-path")?.Value,
                DateBegin = dateBegin, DateEnd = dateEnd, Duration = (int)(dateEnd - dateBegin).TotalMinutes
            };
        }) ?? Enumerable.Empty<RecordedMeetingDto>();

    /// <summary>
    /// The server's link to a path (a meeting's or recording's URL) that signs the session's user in.
    /// </summary>
    public string Url(string path, string session) => $"{_baseUrl}/{path?.TrimStart('/')}?session={Uri.EscapeDataString(session)}";

    private XElement Call(string session, string action, params (string Name, string Value)[] parameters) =>
        Send(session, action, parameters).Results;

    private (XElement Results, HttpResponseMessage Response) Send(string session, string action, params (string Name, string Value)[] parameters)
    {
        var query = string.Join("&", parameters.Prepend((Name: "action", Value: action)).Append((Name: "session", Value: session))
            .Where(a => a.Value != null).Select(a => $"{a.Name}={Uri.EscapeDataString(a.Value)}"));
        try
        {
            var response = _httpClient.GetAsync($"{_baseUrl}/api/xml?{query}").Result;
            var results = XElement.Parse(response.Content.ReadAsStringAsync().Result);
            return (results.Element("status")?.Attribute("code")?.Value == "ok" ? results : null, response);
        }
        catch (Exception)
        {
            return (null, null);
        }
    }

    public void Dispose() => _httpClient.Dispose();
}
