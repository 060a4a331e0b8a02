using System.Data.SqlClient;
using System.Net;
using System.Text.Json;
using Dapper;
using Framework.Enums;
using Framework.Security;
using Framework.Setting;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.Mvc.Testing.Handlers;
using Microsoft.Extensions.DependencyInjection;
using SqlServerStandIn;

namespace Api.Tests;

/// <summary>
/// The Api in-process (WebApplicationFactory) against the SQL Server stand-in: Welrinix and Vita made from
/// 003_Data/Database (branch 1, roles Admin / Teacher / Student, user admin), SandBoxManager's connection strings
/// pointed at them by SANDBOX_ environment variables. One instance for every test class of
/// [Collection(ApiCollection.Name)]; rows a test adds stay, so tests make their own (unique user names).
/// </summary>
public sealed class ApiFixture : IDisposable
{
    private readonly TdsServer _server = new();
    private readonly WebApplicationFactory<Program> _factory;

    public ApiFixture()
    {
        _server.Start();
        foreach (var database in new[] { "Welrinix", "Vita" })
        {
            _server.CreateDatabase(database, Path.Combine(Root, "003_Data", "Database", database));
            Environment.SetEnvironmentVariable($"{SandBoxManager.EnvironmentPrefix}DataBaseConnectionInfo__{database}",
                _server.ConnectionString(database));
        }
        SandBoxManager.Reload();
        _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
            builder.ConfigureServices(services => services.AddSingleton<IStartupFilter, LoopbackConnection>()));
        using var connection = Open();
        AdminId = connection.QuerySingle<int>("SELECT UserId FROM Membership.[User] WHERE Username = 'admin'");
    }

    /// <summary>The start-up administrator (user name admin), a supervisor user with the Admin role on branch 1.</summary>
    public int AdminId { get; }

    /// <summary>A client without a token; it keeps the cookies the Api writes.</summary>
    public HttpClient Anonymous() => Client(new CookieContainer());

    /// <summary>A client signed in as the user: a token from Framework's Auth (the settings' key) in the Token cookie.</summary>
    public HttpClient SignedIn(int userId, string userName)
    {
        var cookies = new CookieContainer();
        cookies.Add(_factory.ClientOptions.BaseAddress, new Cookie("Token", Auth.CreateJwtToken(userId, userName, userName, "Test")));
        return Client(cookies);
    }

    public HttpClient Admin() => SignedIn(AdminId, "admin");

    /// <summary>
    /// Adds an active user to branch 1 with the given roles (Admin, Teacher or Student, held on the entity) and returns
    /// its id.
    /// </summary>
    public int CreateUser(string userName, params (string Role, EEntityType EntityType, int EntityId)[] roles)
    {
        using var connection = Open();
        var userId = connection.QuerySingle<int>("""
            INSERT INTO Membership.[User] (Username, IsLockedOut, IsActive, FirstName, LastName, IsEmailConfirmed, ResourceId, OtpCodeSendCount, CreateDateTime)
            VALUES (@userName, 0, 1, @userName, 'Test', 1, @resourceId, 0, GETDATE());
            SELECT CAST(SCOPE_IDENTITY() AS int);
            """, new { userName, resourceId = Guid.NewGuid() });
        connection.Execute("INSERT INTO Membership.UserBranch (UserId, BranchId) VALUES (@userId, 1)", new { userId });
        foreach (var role in roles)
            connection.Execute("""
                INSERT INTO Membership.UserRole (UserId, RoleId, EntityId, EntityType, CreateDateTime)
                SELECT @userId, RoleId, @EntityId, @EntityType, GETDATE() FROM Membership.Role WHERE Name = @Role AND BranchId = 1
                """, new { userId, role.Role, role.EntityId, EntityType = (int)role.EntityType });
        return userId;
    }

    /// <summary>A connection to a database of the stand-in (Welrinix or Vita).</summary>
    public SqlConnection Open(string database = "Welrinix") => new(_server.ConnectionString(database));

    /// <summary>A service of the Api's container, e.g. IAccessLevelService.</summary>
    public T GetService<T>() => _factory.Services.CreateScope().ServiceProvider.GetRequiredService<T>();

    /// <summary>The JSON body of a GET.</summary>
    public static async Task<JsonElement> GetJson(HttpClient client, string url) =>
        JsonDocument.Parse(await client.GetStringAsync(url)).RootElement;

    private HttpClient Client(CookieContainer cookies) => _factory.CreateDefaultClient(new CookieContainerHandler(cookies));

    private static string Root
    {
        get
        {
            var directory = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(directory, "Enterprise.sln")))
                directory = Path.GetDirectoryName(directory)!;
            return directory;
        }
    }

    public void Dispose()
    {
        _factory.Dispose();
        _server.Dispose();
    }
}

/// <summary>
/// The test server's requests come with no client address; CurrentUserManager reads it, so they get this machine's.
/// </summary>
internal sealed class LoopbackConnection : IStartupFilter
{
    public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next) => app =>
    {
        app.Use((context, nextMiddleware) =>
        {
            context.Connection.RemoteIpAddress ??= IPAddress.Loopback;
            context.Connection.LocalIpAddress ??= IPAddress.Loopback;
            return nextMiddleware(context);
        });
        next(app);
    };
}

[CollectionDefinition(Name)]
public class ApiCollection : ICollectionFixture<ApiFixture>
{
    public const string Name = "Api";
}
