// Stand-in for an Adobe Connect server's XML web services ({url}/api/xml?action=…), written from the calls of
// Service.VirtualClass.Meeting's AdobeConnectClient: login (a session in the BREEZESESSION cookie, then sent as the
// session parameter), principal-list, principal-update (makes a user), permissions-update and sco-contents
// (a meeting's recordings, filter-icon=archive). Only the admin account's session may call the last four. It keeps
// the accounts, sessions, permissions and the recordings a test adds with AddRecording.
using System.Net;
using System.Xml.Linq;

namespace ClassroomStandIn;

public sealed class AdobeConnectStandIn : StandInServer
{
    private readonly string _adminLogin;
    private readonly Dictionary<string, (string PrincipalId, string Password)> _accounts = new();
    private readonly Dictionary<string, string> _sessions = new();
    private readonly Dictionary<(string ScoId, string PrincipalId), string> _permissions = new();
    private readonly List<(string MeetingScoId, XElement Sco)> _recordings = new();
    private int _nextId = 1000;

    public AdobeConnectStandIn(int port, string adminLogin = "standin", string adminPassword = "standin") : base(port)
    {
        _adminLogin = adminLogin;
        _accounts[adminLogin] = ((_nextId++).ToString(), adminPassword);
    }

    /// <summary>Keeps a recording of the meeting (its SCO id) and returns the recording's SCO id.</summary>
    public string AddRecording(string meetingScoId, string name, DateTime begin, DateTime end)
    {
        lock (Sync)
        {
            var scoId = (_nextId++).ToString();
            _recordings.Add((meetingScoId, new XElement("sco", new XAttribute("sco-id", scoId), new XAttribute("icon", "archive"),
                new XElement("name", name), new XElement("url-path", $"/p{scoId}/"),
                new XElement("date-begin", begin.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz")),
                new XElement("date-end", end.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz")))));
            return scoId;
        }
    }

    /// <summary>The login a session belongs to, or null.</summary>
    public string? SessionLogin(string session)
    {
        lock (Sync) return _sessions.GetValueOrDefault(session);
    }

    /// <summary>The permission the login holds on the SCO, or null.</summary>
    public string? Permission(string scoId, string login)
    {
        lock (Sync) return _accounts.TryGetValue(login, out var account) ? _permissions.GetValueOrDefault((scoId, account.PrincipalId)) : null;
    }

    protected override (int Status, string Body, string ContentType) Answer(HttpListenerContext context)
    {
        var query = context.Request.QueryString;
        string Arg(string name) => query[name] ?? "";
        var action = Arg("action");
        if (action == "login")
        {
            if (!_accounts.TryGetValue(Arg("login"), out var account) || account.Password != Arg("password"))
                return Results("no-data");
            var session = Guid.NewGuid().ToString("N");
            _sessions[session] = Arg("login");
            context.Response.AppendHeader("Set-Cookie", $"BREEZESESSION={session}; path=/");
            return Results("ok");
        }

        if (_sessions.GetValueOrDefault(Arg("session")) != _adminLogin)
            return Results("no-access");
        switch (action)
        {
            case "principal-list":
                return Results("ok", new XElement("principal-list", _accounts.Where(a => a.Key == Arg("filter-login"))
                    .Select(a => Principal(a.Value.PrincipalId, a.Key))));
            case "principal-update" when Arg("login") != "" && Arg("password") != "" && !_accounts.ContainsKey(Arg("login")):
                var principalId = (_nextId++).ToString();
                _accounts[Arg("login")] = (principalId, Arg("password"));
                return Results("ok", Principal(principalId, Arg("login")));
            case "permissions-update" when _accounts.Values.Any(a => a.PrincipalId == Arg("principal-id")):
                _permissions[(Arg("acl-id"), Arg("principal-id"))] = Arg("permission-id");
                return Results("ok");
            case "sco-contents":
                return Results("ok", new XElement("scos", _recordings.Where(a => a.MeetingScoId == Arg("sco-id")).Select(a => a.Sco)));
            default:
                return Results("invalid");
        }
    }

    private static XElement Principal(string principalId, string login) =>
        new("principal", new XAttribute("principal-id", principalId), new XElement("login", login));

    private static (int, string, string) Results(string code, XElement? content = null) =>
        (200, new XElement("results", new XElement("status", new XAttribute("code", code)), content).ToString(), "text/xml");
}
