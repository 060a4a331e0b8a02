// Stand-in for the single sign-on services the Api's AccountService calls (MyTehran and MyGov OAuth 2, Parso and
// Donap CAS, Sima's person service, Jam's SOAP token check): HTTP on 127.0.0.1, every protocol on every port given.
// Written from the Api's calls. A credential it accepts names its user: a code, ticket or token "ST-{user name}";
// the client id and secret, and Jam's api key, must be the ones it was started with ("standin"), and Jam's answer
// carries that validation key. Anything else is refused.
using System.Net;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;

namespace SsoStandIn;

public sealed class SsoService : IDisposable
{
    private const string Prefix = "ST-", AccessPrefix = "AT-";
    private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    private static readonly XNamespace Ns = "http://tempuri.org/";
    private readonly HttpListener _listener = new();
    private readonly string _secret;

    /// <summary>Listens on http://127.0.0.1:{port}/ for each port; client id, secret, api and validation keys are all <paramref name="secret"/>.</summary>
    public SsoService(string secret, params int[] ports)
    {
        _secret = secret;
        foreach (var port in ports)
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        _listener.Start();
        _ = Task.Run(LoopAsync);
    }

    /// <summary>Ports as the settings give them: MyGov 5033, MyTehran 5034, Donap 5035, Parso 5036, Sima 5037, Jam 5038.</summary>
    public static void Main(string[] args)
    {
        var ports = args.Length > 0 ? args.Select(int.Parse).ToArray() : [5033, 5034, 5035, 5036, 5037, 5038];
        using var service = new SsoService("standin", ports);
        Console.WriteLine($"SSO stand-in on 127.0.0.1 ports {string.Join(", ", ports)}");
        Thread.Sleep(Timeout.Infinite);
    }

    private async Task LoopAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await _listener.GetContextAsync(); }
            catch (Exception) when (!_listener.IsListening) { return; }
            try { Answer(context.Request, context.Response); }
            catch (Exception) { context.Response.StatusCode = 500; }
            context.Response.Close();
        }
    }

    private void Answer(HttpListenerRequest request, HttpListenerResponse response)
    {
        var query = request.QueryString;
        switch (request.Url!.AbsolutePath.TrimEnd('/'))
        {
            case "/oauth2/authorize": // the browser's sign-in: ?user= signs that user in
                response.Redirect($"{query["redirect_uri"]}?code={Prefix}{Uri.EscapeDataString(query["user"] ?? "")}&state={query["state"]}");
                break;
            case "/oauth2/token":
                var form = System.Web.HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
                string? user = User(form["code"]);
                if (user == null || form["client_id"] != _secret || form["client_secret"] != _secret)
                    response.StatusCode = 400;
                else
                    Json(response, new { access_token = AccessPrefix + user, token_type = "Bearer" });
                break;
            case "/oauth2/userinfo":
                var bearer = request.Headers["Authorization"] ?? "";
                user = bearer.StartsWith("Bearer " + AccessPrefix) ? bearer[(7 + AccessPrefix.Length)..] : null;
                if (string.IsNullOrEmpty(user))
                    response.StatusCode = 401;
                else
                    Json(response, new { preferred_username = user, given_name = user, family_name = "Sso", email = $"{user}@127.0.0.1" });
                break;
            case "/serviceValidate":
                user = User(query["ticket"]);
                Json(response, new
                {
                    serviceResponse = user == null
                        ? (object)new { authenticationFailure = new { code = "INVALID_TICKET" } }
                        : new { authenticationSuccess = new { user, attributes = new { firstName = user, lastName = "Sso", email = $"{user}@127.0.0.1" } } }
                });
                break;
            case "/services/PersonService.svc/web/GetCurrentUser":
                user = User(request.Headers["Cookie"]);
                if (user == null)
                    response.StatusCode = 401;
                else
                    Json(response, new { UserName = user, FirstName = user, LastName = "Sso", Email = $"{user}@127.0.0.1" });
                break;
            default: // Jam's SOAP ValidateToken
                var call = XDocument.Load(request.InputStream).Descendants(Ns + "ValidateToken").Single();
                user = (string?)call.Element(Ns + "apiKey") == _secret ? User((string?)call.Element(Ns + "token")) : null;
                var result = user == null ? null : new XElement(Ns + "ValidateTokenResult", new XElement(Ns + "UserName", user),
                    new XElement(Ns + "FirstName", user), new XElement(Ns + "LastName", "Sso"), new XElement(Ns + "ValidationKey", _secret));
                var body = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Ns + "ValidateTokenResponse", result)));
                Write(response, "text/xml", body.ToString());
                break;
        }
    }

    private static string? User(string? credential) =>
        credential != null && credential.StartsWith(Prefix) && credential.Length > Prefix.Length ? credential[Prefix.Length..] : null;

    private static void Json(HttpListenerResponse response, object value) => Write(response, "application/json", JsonSerializer.Serialize(value));

    private static void Write(HttpListenerResponse response, string type, string text)
    {
        var bytes = Encoding.UTF8.GetBytes(text);
        response.ContentType = type + "; charset=utf-8";
        response.OutputStream.Write(bytes);
    }

    public void Dispose() => _listener.Close();
}
