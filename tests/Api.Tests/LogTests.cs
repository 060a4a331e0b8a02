/*
 * Runs the activity-log tests against a RabbitMQ broker. The fixture starts the broker only when
 * nothing answers on its port and shuts down only a broker it started itself. The tests check that
 * activity logs and page visits sent through the Api end up as rows in the Vita database and that
 * a signed-in user appears in the last-session list. They also check that the SQL script endpoint
 * runs only when the AllowRunScript setting is on.
 */
using System.Diagnostics;
using System.Net.Sockets;
using Dapper;
using Framework.Enums;
using Framework.Setting;
using LogServiceStandIn;
using static Api.Tests.Catalogue;
using static Api.Tests.CommunicationData;

namespace Api.Tests;

/// <summary>
/// RabbitMQ for the activity-log tests: started when not running (and stopped again after them).
/// </summary>
public sealed class RabbitMqFixture : IDisposable
{
    /// <summary>
    /// Stays null when a broker was already listening, so Dispose leaves a broker it did not start
    /// running.
    /// </summary>
    private readonly Process _rabbit;

    public RabbitMqFixture()
    {
        if (Listening())
            return;
        _rabbit = Process.Start(new ProcessStartInfo("rabbitmq-server") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false })!;
        _rabbit.BeginOutputReadLine();
        _rabbit.BeginErrorReadLine();
        // Waits up to 480 tries of half a second each, four minutes in all, for the broker to
        // accept connections.
        for (var i = 0; i < 480 && !Listening(); i++)
            Thread.Sleep(500);
    }

    private static bool Listening()
    {
        try
        {
            using var client = new TcpClient();
            client.Connect("127.0.0.1", 5672);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    public void Dispose()
    {
        if (_rabbit == null)
            return;
        // Asks the broker to shut down cleanly and waits up to a minute, then kills the whole
        // process tree only if it is still running.
        Process.Start("rabbitmqctl", "shutdown")!.WaitForExit(60_000);
        if (!_rabbit.HasExited)
            _rabbit.Kill(true);
        _rabbit.Dispose();
    }
}

/// <summary>
/// Activity and page-visit logs (to RabbitMQ, stored in the log database by the log service stand-in), last sessions,
/// and running a script, through the Api.
/// </summary>
[Collection(ApiCollection.Name)]
public class LogTests(ApiFixture api) : IClassFixture<RabbitMqFixture>
{
    [Fact]
    public async Task Activity_and_page_visits_reach_the_log_database_and_sign_ins_are_the_last_sessions()
    {
        // The log service must run for the whole test, or the rows polled below would never
        // appear; using disposes it at the end.
        using var logService = new LogService(SandBoxManager.GetDataBaseConnectionInfo.Vita);
        var name = "logged-" + Code();
        var userId = api.CreateUser(name);
        var client = api.SignedIn(userId, name);

        await Post(client, "/api/ActivityLog/CreateActivityLog", new
        {
            activityLogType = (int)ERabbitMqActivityLogType.LoginToSystem, entityType = (int)ERabbitMqEntityTypeActivityLog.User, templateId = 2,
            entityId = userId, parameters = new { device = "test" }
        });
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Post(client, "/api/ActivityLog/LogPageVisit", new { from = "/home", to = "/courses" })));
        // A page visit without a to URL is rejected with Error.
        Assert.Equal((int)EBaseMessageStatusCode.Error, Status(await Post(client, "/api/ActivityLog/LogPageVisit", new { from = "/home" })));

        using var vita = api.Open("Vita");
        List<(int ActivityLogType, int TemplateId, string CurrentUrl, string GotoUrl, string JsonValues)> rows = new();
        // The logs arrive through the queue and not right away, so the rows are polled up to 60
        // times, half a second apart, stopping once both have arrived.
        for (var i = 0; i < 60 && rows.Count < 2; i++, Thread.Sleep(500))
            rows = vita.Query<(int, int, string, string, string)>("SELECT ActivityLogType, TemplateId, CurrentUrl, GotoUrl, JsonValues FROM Log.ActivityLog WHERE UserId = @userId ORDER BY ActivityLogId", new { userId }).ToList();
        Assert.Equal(2, rows.Count);
        Assert.Equal("{\"device\":\"test\"}", rows[0].JsonValues);
        // Rows come in id order: first the activity log with its parameters serialized, then the
        // page visit with its from and to URLs.
        Assert.Equal((299, "/home", "/courses"), (rows[1].TemplateId, rows[1].CurrentUrl, rows[1].GotoUrl));

        var session = Assert.Single((await ApiFixture.GetJson(client, "/api/ActivityLog/GetUserLastSessionList")).GetProperty("items").EnumerateArray());
        Assert.Equal(userId, session.GetProperty("entityId").GetInt32());
    }

    [Fact]
    public async Task A_script_runs_only_where_the_settings_allow_it()
    {
        var script = new { sqlQuery = "SELECT COUNT(*) AS Branches FROM LMS.Branch" };
        // With the setting unset, even the admin is refused.
        Assert.Equal((int)EBaseMessageStatusCode.AccessDenied, Status(await Post(api.Admin(), "/api/SqlManager/RunScriptWithReturnDynamic", script)));
        try
        {
            // The setting is switched on through an environment variable and a settings reload.
            // The finally block clears it again so that later tests see it unset.
            Environment.SetEnvironmentVariable(SandBoxManager.EnvironmentPrefix + "SettingInfo__AllowRunScript", "true");
            SandBoxManager.Reload();
            // Even with the setting on, an anonymous caller is refused.
            Assert.Equal("err_Access_Denied", (await Post(api.Anonymous(), "/api/SqlManager/RunScriptWithReturnDynamic", script)).GetProperty("message").GetString());
            var rows = (await Post(api.Admin(), "/api/SqlManager/RunScriptWithReturnDynamic", script)).GetProperty("items");
            // The script's column alias, Branches, becomes the JSON property, and the assert
            // expects the database to hold one branch.
            Assert.Equal(1, Assert.Single(rows.EnumerateArray()).GetProperty("Branches").GetInt32());
        }
        finally
        {
            Environment.SetEnvironmentVariable(SandBoxManager.EnvironmentPrefix + "SettingInfo__AllowRunScript", null);
            SandBoxManager.Reload();
        }
    }
}
