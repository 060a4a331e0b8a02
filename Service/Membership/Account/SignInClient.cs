using System.DirectoryServices.Protocols;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;
using Framework.Log;

namespace Service.Membership.Account;

/// <summary>A user as a directory or a sign-in service describes him.</summary>
internal record ExternalUser(string UserName, string FirstName, string LastName, string Email);

/// <summary>
/// The calls to the outside services a user signs in with: an LDAP directory (Active Directory), OAuth 2 code
/// exchange (MyTehran, MyGov), CAS ticket validation (Parso, Donap), Sima's person service and Jam's SOAP token
/// check. Each answers the user, or null when the service refuses or cannot be reached.
/// </summary>
internal static class SignInClient
{
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(15) };

    /// <summary>
    /// The directory (LDAP://host:port/base-DN) finds the user by uid or sAMAccountName and accepts his password.
    /// </summary>
    public static ExternalUser Ldap(string address, string userName, string password)
    {
        if (string.IsNullOrWhiteSpace(address) || string.IsNullOrWhiteSpace(userName) || string.IsNullOrEmpty(password))
            return null;
        try
        {
            var uri = new Uri(address.Trim());
            using var connection = new LdapConnection(new LdapDirectoryIdentifier(uri.Host, uri.IsDefaultPort || uri.Port < 0 ? 389 : uri.Port));
            connection.SessionOptions.ProtocolVersion = 3;
            connection.AuthType = AuthType.Anonymous;
            var name = LdapEscape(userName);
            var found = (SearchResponse)connection.SendRequest(new SearchRequest(Uri.UnescapeDataString(uri.AbsolutePath.Trim('/')),
                $"(|(uid={name})(sAMAccountName={name}))", SearchScope.Subtree, "givenName", "sn", "mail"));
            if (found.Entries.Count != 1)
                return null;
            var entry = found.Entries[0];
            connection.AuthType = AuthType.Basic;
            connection.Bind(new NetworkCredential(entry.DistinguishedName, password));
            string Value(string attribute) => entry.Attributes.Contains(attribute) ? entry.Attributes[attribute][0]?.ToString() : null;
            return new ExternalUser(userName, Value("givenName"), Value("sn"), Value("mail"));
        }
        catch (Exception e) when (e is LdapException or DirectoryOperationException or UriFormatException)
        {
            Logger.WriteToFile($"LDAP login of {userName} refused: {e.Message}");
            return null;
        }
    }

    /// <summary>
    /// OAuth 2: the code is exchanged at {ssoUrl}/oauth2/token for an access token, with which {ssoUrl}/oauth2/userinfo
    /// tells the user (preferred_username, given_name, family_name, email).
    /// </summary>
    public static ExternalUser OAuth(string ssoUrl, string code, string redirectUri, string clientId, string clientSecret)
    {
        if (string.IsNullOrWhiteSpace(ssoUrl) || string.IsNullOrWhiteSpace(code))
            return null;
        var baseUrl = ssoUrl.TrimEnd('/') + "/oauth2/";
        var token = Json(new HttpRequestMessage(HttpMethod.Post, baseUrl + "token")
        {
            Content = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "authorization_code", ["code"] = code, ["redirect_uri"] = redirectUri ?? "",
                ["client_id"] = clientId ?? "", ["client_secret"] = clientSecret ?? ""
            })
        });
        var accessToken = Text(token, "access_token");
        if (accessToken == null)
            return null;
        var user = Json(new HttpRequestMessage(HttpMethod.Get, baseUrl + "userinfo")
        {
            Headers = { Authorization = new AuthenticationHeaderValue("Bearer", accessToken) }
        });
        return user == null ? null : new ExternalUser(Text(user, "preferred_username"), Text(user, "given_name"), Text(user, "family_name"), Text(user, "email"));
    }

    /// <summary>
    /// CAS 3: {ssoUrl}/serviceValidate?service=&amp;ticket=&amp;format=JSON answers
    /// serviceResponse.authenticationSuccess {user, attributes {firstName, lastName, email}}.
    /// </summary>
    public static ExternalUser Cas(string ssoUrl, string ticket, string service)
    {
        if (string.IsNullOrWhiteSpace(ssoUrl) || string.IsNullOrWhiteSpace(ticket))
            return null;
        var answer = Json(new HttpRequestMessage(HttpMethod.Get, ssoUrl.TrimEnd('/') +
            $"/serviceValidate?service={Uri.EscapeDataString(service ?? "")}&ticket={Uri.EscapeDataString(ticket)}&format=JSON"));
        if (answer is not { } root || !root.TryGetProperty("serviceResponse", out var response)
            || !response.TryGetProperty("authenticationSuccess", out var success))
            return null;
        var attributes = success.TryGetProperty("attributes", out var found) ? found : default;
        return new ExternalUser(Text(success, "user"), Text(attributes, "firstName"), Text(attributes, "lastName"), Text(attributes, "email"));
    }

    /// <summary>
    /// Sima: the person service {simaAddress}/services/PersonService.svc/web/GetCurrentUser, sent the login token as
    /// the cookie, tells the user (UserName, FirstName, LastName, Email).
    /// </summary>
    public static ExternalUser Sima(string simaAddress, string token)
    {
        if (string.IsNullOrWhiteSpace(simaAddress) || string.IsNullOrWhiteSpace(token))
            return null;
        var user = Json(new HttpRequestMessage(HttpMethod.Get, simaAddress.TrimEnd('/') + "/services/PersonService.svc/web/GetCurrentUser")
        {
            Headers = { { "Cookie", token } }
        });
        return user == null ? null : new ExternalUser(Text(user, "UserName"), Text(user, "FirstName"), Text(user, "LastName"), Text(user, "Email"));
    }

    /// <summary>
    /// Jam: the SOAP operation ValidateToken(apiKey, appCode, token) answers the user (UserName, FirstName, LastName,
    /// Email) and a ValidationKey, which must be the branch's.
    /// </summary>
    public static ExternalUser Jam(string soapAddress, string apiKey, string appCode, string token, string validationKey)
    {
        if (string.IsNullOrWhiteSpace(soapAddress) || string.IsNullOrWhiteSpace(token))
            return null;
        XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", ns = "http://tempuri.org/";
        var envelope = new XElement(soap + "Envelope", new XElement(soap + "Body", new XElement(ns + "ValidateToken",
            new XElement(ns + "apiKey", apiKey), new XElement(ns + "appCode", appCode), new XElement(ns + "token", token))));
        try
        {
            using var response = Http.Send(new HttpRequestMessage(HttpMethod.Post, soapAddress)
            {
                Content = new StringContent(envelope.ToString(), Encoding.UTF8, "text/xml"),
                Headers = { { "SOAPAction", "\"http://tempuri.org/ValidateToken\"" } }
            });
            if (!response.IsSuccessStatusCode)
                return null;
            var result = XDocument.Load(response.Content.ReadAsStream()).Descendants(ns + "ValidateTokenResult").FirstOrDefault();
            string Value(string name) => (string)result?.Element(ns + name);
            return result == null || Value("ValidationKey") != validationKey
                ? null
                : new ExternalUser(Value("UserName"), Value("FirstName"), Value("LastName"), Value("Email"));
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or System.Xml.XmlException)
        {
            Logger.WriteToFile($"Jam token check failed: {e.Message}");
            return null;
        }
    }

    private static JsonElement? Json(HttpRequestMessage request)
    {
        try
        {
            using var response = Http.Send(request);
            return response.IsSuccessStatusCode ? JsonDocument.Parse(response.Content.ReadAsStream()).RootElement.Clone() : null;
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException)
        {
            Logger.WriteToFile($"{request.RequestUri} failed: {e.Message}");
            return null;
        }
    }

    private static string Text(JsonElement? element, string name) =>
        element is { ValueKind: JsonValueKind.Object } value && value.TryGetProperty(name, out var text) && text.ValueKind == JsonValueKind.String
            ? text.GetString()
            : null;

    /// <summary>The value as it may stand in an LDAP filter (RFC 4515).</summary>
    private static string LdapEscape(string value) =>
        value.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
}
