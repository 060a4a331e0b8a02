/*
 * Starts the external servers that the membership tests call, each on a loopback port picked up
 * front, and tears them down again. The constructor launches ARAS over an in-process TdsServer,
 * then smtpd, slapd and the SSO service, and blocks until the ARAS, smtpd and slapd ports accept
 * connections. RabbitMQ waits behind a Lazy until a test asks for activity logs. For rewrites the
 * Api's branch-1 settings to these ports, and the static helpers read replies, mail and queued
 * logs. Every child process goes through Start, which records it so Dispose can kill whatever is
 * still running.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Dapper;
using Framework.Cache;
using RabbitMQ.Client;
using SqlServerStandIn;
using SsoStandIn;

namespace Api.Tests;

/// <summary>
/// The outside servers of the account and user jobs, started once per test run on free ports of 127.0.0.1: 002_ARAS
/// (over its own SQL Server stand-in), Python's smtpd as the SMTP server (the mail it is sent is read from its
/// output), Debian's slapd with stubs/Ldap's directory, the SSO stand-in; and RabbitMQ on its own port when it is
/// not running (and stopped again). A class fixture; <see cref="For"/> points the branch's settings at them.
/// </summary>
public sealed class MembershipServers : IDisposable
{
    /// <summary>
    /// Every process launched through Start; Dispose kills those that have not yet exited.
    /// </summary>
    private readonly List<Process> _processes = new();
    private readonly TdsServer _arasDatabase = new(port: 0, dataDirectory: null);
    private readonly SsoService _sso;
    /// <summary>
    /// A new directory per fixture under the temp folder holds the slapd config and database, so
    /// two runs never share LDAP data.
    /// </summary>
    private readonly string _ldapDirectory = Path.Combine(Path.GetTempPath(), "api-tests-ldap-" + Guid.NewGuid().ToString("N"));
    private readonly ConcurrentQueue<string> _smtpOutput = new();
    private readonly Lazy<bool> _rabbit;
    /// <summary>
    /// Each port is picked once, when the fixture is built, and kept for its lifetime; the settings
    /// written by For use the same numbers.
    /// </summary>
    private readonly int _aras = FreePort(), _smtp = FreePort(), _ldap = FreePort(), _ssoPort = FreePort();

    /// <summary>
    /// Set only when this fixture launched rabbitmq-server itself, so Dispose shuts down only a
    /// broker it started.
    /// </summary>
    private bool _startedRabbit;

    public MembershipServers()
    {
        // The ARAS database must be running before ARAS starts, because its connection string goes
        // on ARAS's command line.
        _arasDatabase.Start();
        // Takes the build configuration from the test output path. With a base directory of
        // .../bin/Debug/net10.0/, the trailing separator is trimmed and the parent folder's name
        // gives "Debug", so ARAS.dll is loaded from the same configuration.
        var configuration = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent!.Name;
        Start("dotnet", $"\"{Path.Combine(Root, "002_ARAS", "bin", configuration, "net10.0", "ARAS.dll")}\" --urls http://127.0.0.1:{_aras} " +
                        $"--ConnectionStrings:DataBaseConnection=\"{_arasDatabase.ConnectionString("Aras")}\"");
        // -u keeps Python's output unbuffered, so each line reaches the handler as it is printed.
        // Every line is queued for Mails to parse, and the null that ends the stream is queued as
        // an empty string.
        Start("/usr/bin/python3", $"-u -m smtpd -n -c DebuggingServer 127.0.0.1:{_smtp}").OutputDataReceived += (_, e) => _smtpOutput.Enqueue(e.Data ?? "");

        Directory.CreateDirectory(_ldapDirectory);
        var config = Path.Combine(_ldapDirectory, "slapd.conf");
        // The template's @DIR@ placeholders become this fixture's directory, so the database that
        // slapd writes lands there.
        File.WriteAllText(config, File.ReadAllText(Path.Combine(Root, "stubs", "Ldap", "slapd.conf")).Replace("@DIR@", _ldapDirectory));
        // slapadd loads base.ldif offline and must finish before slapd opens the same database,
        // hence WaitForExit.
        Start("slapadd", $"-f {config} -l {Path.Combine(Root, "stubs", "Ldap", "base.ldif")}").WaitForExit();
        // -d 0 keeps slapd in the foreground, so the tracked process is the server itself and
        // Dispose can kill it.
        Start("slapd", $"-f {config} -h ldap://127.0.0.1:{_ldap}/ -d 0");

        _sso = new SsoService("standin", _ssoPort);
        // Deferred until ActivityLogs or StartRabbit reads Value. A broker already listening on
        // 5672 is reused. Lazy keeps the first result, so if the broker is not up within 240
        // seconds, every later call sees false as well.
        _rabbit = new Lazy<bool>(() =>
        {
            if (!Listening(5672))
            {
                Start("rabbitmq-server", "");
                _startedRabbit = true;
            }
            return Wait(() => Listening(5672), 240);
        });
        // Polls for up to 120 seconds; the SSO port is not part of this check.
        Assert.True(Wait(() => Listening(_aras) && Listening(_smtp) && Listening(_ldap), 120), "ARAS, smtpd or slapd did not start");
    }

    /// <summary>The servers, with the branch's settings pointing at them.</summary>
    public MembershipServers For(ApiFixture api)
    {
        // Every SSO-type setting below points at the one SSO service.
        var sso = $"http://127.0.0.1:{_ssoPort}";
        SetSettings(api, ("ArasUrl", $"http://127.0.0.1:{_aras}"), ("CONNECTION_STRING_ARAS_PATH", $"http://127.0.0.1:{_aras}"),
            ("SmtpPort", _smtp.ToString()), ("ActiveDirectoryAddress", $"LDAP://127.0.0.1:{_ldap}/dc=enterprise,dc=local"),
            ("MyGovSsoUrl", sso), ("MyTehranSsoAddress", sso), ("DonapSsoAddress", sso), ("ParsoSsoAddress", sso), ("SimaAddress", sso),
            ("JamSsoSoapAddress", sso));
        // Returning the fixture lets a test class write servers.For(api) as a single expression.
        return this;
    }

    /// <summary>Sets branch 1's settings and drops the Api's cached copy of them.</summary>
    public static void SetSettings(ApiFixture api, params (string Name, string Value)[] settings)
    {
        // Only rows already present for branch 1 are updated. A name without a definition, or
        // without a branch-1 row, changes nothing and raises no error.
        using (var connection = api.Open())
            foreach (var (name, value) in settings)
                connection.Execute("""
                    UPDATE Setting.Setting SET SettingValue = @value
                    WHERE BranchId = 1 AND DefinitionId = (SELECT DefinitionId FROM Setting.Definition WHERE DefinitionName = @name)
                    """, new { name, value });
        // The cache entry is removed after the updates, so the Api's next settings read loads the
        // new values rather than its cached copy.
        api.GetService<ICacheManager>().Remove("Api-BranchId:1-GetCacheDefinition");
    }

    /// <summary>A connection to ARAS's database.</summary>
    public System.Data.SqlClient.SqlConnection Aras() => new(_arasDatabase.ConnectionString("Aras"));

    /// <summary>The text (headers and decoded body) of the last e-mail sent to the address, waiting for it a while.</summary>
    public string Mail(string to)
    {
        // Assigned inside the Wait predicate, so after a success it holds the matching message
        // text.
        string found = null;
        // Mails reparses the whole queue on each 250 ms poll. The match is on the header text "To:
        // address", ignoring case, and of several mails to one address the last one printed wins.
        Wait(() => (found = Mails().LastOrDefault(a => a.Contains($"To: {to}", StringComparison.OrdinalIgnoreCase))) != null, 30);
        Assert.True(found != null, $"no e-mail to {to}");
        return found;
    }

    private IEnumerable<string> Mails()
    {
        // smtpd prints lines in Python's bytes form, b'...'. The regex unwraps them so that the
        // markers and headers read as plain text.
        var text = string.Join("\n", _smtpOutput.Select(line => Regex.Replace(line, "^b'(.*)'$", "$1")));
        // Singleline lets the lazy group span lines and stop at the first end ruler, so each block
        // between the MESSAGE FOLLOWS and END MESSAGE rulers is one match.
        foreach (Match message in Regex.Matches(text, "-+ MESSAGE FOLLOWS -+\n(.*?)\n-+ END MESSAGE -+", RegexOptions.Singleline))
        {
            // Headers and body are split at the first blank line; a message with no blank line
            // gets an empty body.
            var parts = message.Groups[1].Value.Split("\n\n", 2);
            var body = parts.Length < 2 ? "" : parts[1];
            // Base64 bodies have their whitespace stripped before decoding. For quoted-printable,
            // soft breaks "=\n" are joined, and each =XX (upper-case hex only) becomes the char
            // with that code. The chars are then narrowed back to bytes and read as UTF-8, so
            // "=C3=A9" yields bytes C3 A9 and one two-byte character. Any other body is left as
            // printed.
            if (parts[0].Contains("Content-Transfer-Encoding: base64", StringComparison.OrdinalIgnoreCase))
                body = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body, @"\s", "")));
            else if (parts[0].Contains("quoted-printable", StringComparison.OrdinalIgnoreCase))
                body = Encoding.UTF8.GetString(Regex.Replace(body.Replace("=\n", ""), "=([0-9A-F]{2})", m => ((char)Convert.ToByte(m.Groups[1].Value, 16)).ToString())
                    .Select(c => (byte)c).ToArray());
            // The headers are kept in front of the decoded body, so Mail can match on "To:" and
            // tests can assert on either part.
            yield return parts[0] + "\n\n" + body;
        }
    }

    /// <summary>The activity logs published to RabbitMQ's ActivityLog queue since the last call (RabbitMQ started when needed).</summary>
    public List<JsonElement> ActivityLogs()
    {
        // Reading Value starts RabbitMQ on first use and waits for it.
        Assert.True(_rabbit.Value, "RabbitMQ did not start");
        // The factory's default port is 5672, the one the Lazy waits on.
        using var connection = new ConnectionFactory { HostName = "127.0.0.1" }.CreateConnection();
        using var channel = connection.CreateModel();
        // Declaring the queue with the same settings leaves an existing queue as it is, and keeps
        // BasicGet from failing when nothing has created the queue yet.
        channel.QueueDeclare("ActivityLog", durable: true, exclusive: false, autoDelete: false);
        var logs = new List<JsonElement>();
        // autoAck removes each message as it is read, so a log is returned by one call only. The
        // loop ends when BasicGet returns null on an empty queue.
        while (channel.BasicGet("ActivityLog", autoAck: true) is { } message)
            logs.Add(JsonDocument.Parse(message.Body).RootElement.Clone());
        return logs;
    }

    /// <summary>Makes sure the logs go to RabbitMQ from now on (it is started when not running).</summary>
    public void StartRabbit() => Assert.True(_rabbit.Value, "RabbitMQ did not start");

    /// <summary>
    /// Parses the reply body whatever the HTTP status is; a body that is not JSON throws.
    /// </summary>
    public static async Task<JsonElement> Post(HttpClient client, string url, object body)
    {
        var response = await client.PostAsJsonAsync(url, body);
        return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
    }

    /// <summary>
    /// Reads the status code from the messageResponse envelope of the reply.
    /// </summary>
    public static int Status(JsonElement result) => result.GetProperty("messageResponse").GetProperty("statusCode").GetInt32();

    /// <summary>Asserts the result's status code.</summary>
    public static void Is(Framework.Enums.EBaseMessageStatusCode code, JsonElement result) => Assert.Equal(code, (Framework.Enums.EBaseMessageStatusCode)Status(result));

    public static bool Succeeded(JsonElement result) => result.GetProperty("messageResponse").GetProperty("success").GetBoolean();

    public static int UserId(JsonElement result) => result.GetProperty("userId").GetInt32();

    /// <summary>Gives the user the password, stored as the Account service stores it.</summary>
    public static void SetPassword(ApiFixture api, int userId, string password)
    {
        using var connection = api.Open();
        // Stores the lower-case hex SHA-256 of the UTF-8 text "password-userId"; for password "pw"
        // and user 42, the hashed text is "pw-42". LastPasswordChangeDate is set to now along with
        // it.
        connection.Execute("UPDATE Membership.[User] SET Password = @hash, LastPasswordChangeDate = GETDATE() WHERE UserId = @userId", new
        {
            userId, hash = Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes($"{password}-{userId}"))).ToLowerInvariant()
        });
    }

    private Process Start(string file, string arguments)
    {
        // Both streams are redirected and read asynchronously below. Without readers, a chatty
        // child could block once a pipe buffer fills.
        var process = Process.Start(new ProcessStartInfo(file, arguments)
        {
            RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
        })!;
        // An empty handler; the smtpd caller attaches its own reader to the returned process.
        process.OutputDataReceived += (_, _) => { };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        // Recorded so Dispose can kill it; slapadd has already exited by then and is skipped
        // there.
        _processes.Add(process);
        return process;
    }

    public void Dispose()
    {
        // The broker is stopped through rabbitmqctl and given up to 60 seconds before the process
        // sweep below.
        if (_startedRabbit)
            Process.Start("rabbitmqctl", "shutdown")!.WaitForExit(60_000);
        // Kill(true) takes the whole process tree, so children spawned by the started programs go
        // too.
        foreach (var process in _processes.Where(a => !a.HasExited))
            process.Kill(true);
        _sso.Dispose();
        _arasDatabase.Dispose();
        // An IOException leaves the directory behind instead of failing the test run.
        try { Directory.Delete(_ldapDirectory, true); } catch (IOException) { }
    }

    private static bool Wait(Func<bool> done, int seconds)
    {
        // Polls every 250 ms, so it makes seconds * 4 tries; 120 seconds allows 480 checks. The
        // first check runs at once, and a sleep follows only a failed check.
        for (var i = 0; i < seconds * 4; i++, Thread.Sleep(250))
            if (done())
                return true;
        return false;
    }

    private static int FreePort()
    {
        // Port 0 lets the operating system choose a free port. The listener is stopped at once so
        // the server started later can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static bool Listening(int port)
    {
        try
        {
            // A completed connect means something accepts on the port; a refused connect throws
            // SocketException and reads as not listening.
            using var client = new TcpClient();
            client.Connect("127.0.0.1", port);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    private static string Root
    {
        get
        {
            // Walks up from the test output folder to the first folder holding Enterprise.sln, so
            // the tests must run from inside that tree. Above the file system root,
            // GetDirectoryName returns null.
            var directory = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(directory, "Enterprise.sln")))
                directory = Path.GetDirectoryName(directory)!;
            return directory;
        }
    }
}
