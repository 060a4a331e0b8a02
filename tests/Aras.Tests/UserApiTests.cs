/*
 * Runs the ARAS user API in process through ArasFactory and checks its JSON answers together with
 * the rows it writes, read back over a direct SqlConnection with Dapper. IClassFixture shares one
 * factory, and so one app and one database, across every test in the class. Because of that
 * sharing, AddUser gives each test a fresh Guid-based user name. Most tests add a user, call one
 * action, then confirm the effect through login or the stored Password column.
 */
using System.Data.SqlClient;
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using ARAS.Utility.Helper;
using Dapper;

namespace Aras.Tests;

public class UserApiTests(ArasFactory factory) : IClassFixture<ArasFactory>
{
    /// <summary>
    /// Branch and SystemType mark where each test user lives; statuses are compared as the raw
    /// integers the service writes into statusCode.
    /// </summary>
    private const int Branch = 1, SystemType = 2;
    private const int Success = 1, NotFound = 3, InvalidPassword = 4, DublicateUser = 5;
    private readonly HttpClient _client = factory.CreateClient();

    private async Task<JsonElement> Post(string action, object body)
    {
        // Actions are posted under /Api/user/ by name.
        var response = await _client.PostAsJsonAsync($"/Api/user/{action}", body);
        // Throws on any non-2xx reply, so tests that expect a 500 post on their own instead of
        // going through this helper.
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    private static int Status(JsonElement answer) => answer.GetProperty("statusCode").GetInt32();

    private async Task<(string Username, Guid UserId)> AddUser(string password = "secret")
    {
        // A Guid in "N" form is appended so that no two tests, or reruns on the shared database,
        // collide on the user name.
        var username = "u" + Guid.NewGuid().ToString("N");
        var answer = await Post("AddUser", new { username, password, FirstName = "Ali", LastName = "Karimi", BranchId = Branch, SystemTypeId = SystemType, IsActive = true });
        Assert.Equal(Success, Status(answer));
        return (username, answer.GetProperty("userId").GetGuid());
    }

    private Task<JsonElement> Login(string username, string password) =>
        Post("login", new { username, password, SystemTypeId = SystemType, BranchId = Branch });

    /// <summary>
    /// Reads the stored hash directly, to check what the login path rewrote.
    /// </summary>
    private string StoredPassword(Guid userId)
    {
        using var connection = new SqlConnection(factory.ConnectionString);
        return connection.QuerySingle<string>("select Password from [Membership].[UserInfo] where UserId=@userId", new { userId });
    }

    [Fact]
    public async Task CancelledRequest_EndsWithoutRunningAgain()
    {
        var runs = 0;
        // The middleware is built around a delegate that throws TaskCanceledException; awaiting it
        // must complete without an exception and call the delegate exactly once.
        await new ARAS.Middleware.ExceptionMiddleware(_ => { runs++; throw new TaskCanceledException(); }).InvokeAsync(new Microsoft.AspNetCore.Http.DefaultHttpContext());
        Assert.Equal(1, runs);
    }

    [Fact]
    public async Task Home_AnswersAras()
    {
        // The root route answers with the plain text "Aras".
        Assert.Equal("Aras", await _client.GetStringAsync("/"));
    }

    [Fact]
    public void Start_CreatesTheDatabaseAndTables()
    {
        using var connection = new SqlConnection(factory.ConnectionString);
        // Both queries succeed only if startup created the database and both tables; the counts
        // themselves are expected to be zero.
        Assert.Equal(0, connection.ExecuteScalar<int>("select count(*) from [Membership].[UserInfo] where Username='nobody'"));
        Assert.Equal(0, connection.ExecuteScalar<int>("select count(*) from [Membership].[UserSystemBranch] where BranchId=0"));
    }

    [Fact]
    public async Task AddUser_StoresTheUserWithASaltedHashInTheBranch()
    {
        var (_, userId) = await AddUser("secret");

        using var connection = new SqlConnection(factory.ConnectionString);
        var row = connection.QuerySingle("select Password, FirstName, LastName, IsActive from [Membership].[UserInfo] where UserId=@userId", new { userId });
        // The stored password is the hash of the password joined to the new user id with "-", so
        // the same password hashes differently for each user.
        Assert.Equal(Cryptography.Hash("secret-" + userId), (string)row.Password);
        Assert.Equal(("Ali", "Karimi", true), ((string)row.FirstName, (string)row.LastName, (bool)row.IsActive));
        // Adding a user must also link it to its branch and system type with exactly one
        // UserSystemBranch row.
        Assert.Equal(1, connection.ExecuteScalar<int>(
            "select count(*) from [Membership].[UserSystemBranch] where UserId=@userId and BranchId=@Branch and SystemTypeId=@SystemType",
            new { userId, Branch, SystemType }));
    }

    [Fact]
    public async Task Login_ChecksThePassword()
    {
        var (username, userId) = await AddUser("secret");

        var answer = await Login(username, "secret");
        Assert.Equal(Success, Status(answer));
        Assert.Equal(userId, answer.GetProperty("userId").GetGuid());
        Assert.Equal(username, answer.GetProperty("username").GetString());
        // A wrong password for an existing user gives InvalidPassword, not NotFound.
        Assert.Equal(InvalidPassword, Status(await Login(username, "wrong")));
    }

    [Fact]
    public async Task Login_MovesAnUnsaltedHashToTheSaltedForm()
    {
        var userId = Guid.NewGuid();
        var username = "old" + userId.ToString("N");
        using (var connection = new SqlConnection(factory.ConnectionString))
            connection.Execute(
                @"insert into [Membership].[UserInfo] (UserId,Username,Password,IsActive,CreateDateTime) values (@userId,@username,@password,1,@now);
                  insert into [Membership].[UserSystemBranch] (UserId,BranchId,SystemTypeId) values (@userId,@Branch,@SystemType)",
                new { userId, username, password = Cryptography.Hash("secret"), now = DateTime.Now, Branch, SystemType });

        Assert.Equal(Success, Status(await Login(username, "secret")));
        // After the first successful login the stored value must already be the salted form,
        // "secret-" plus the user id, hashed.
        Assert.Equal(Cryptography.Hash("secret-" + userId), StoredPassword(userId));
        // Logging in again proves the rewritten hash still matches the same password.
        Assert.Equal(Success, Status(await Login(username, "secret")));
    }

    [Fact]
    public async Task UpdateUser_ChangesNamesAndStatus()
    {
        var (username, userId) = await AddUser();

        var answer = await Post("UpdateUser", new { userId, FirstName = "Sara", LastName = "Ahmadi", IsActive = false, BranchId = Branch, SystemTypeId = SystemType });

        Assert.Equal(Success, Status(answer));
        // The login answer is used to read back the updated names and the inactive flag.
        var login = await Login(username, "secret");
        Assert.Equal("Sara", login.GetProperty("firstName").GetString());
        Assert.Equal("Ahmadi", login.GetProperty("lastName").GetString());
        Assert.False(login.GetProperty("isActive").GetBoolean());
    }

    [Fact]
    public async Task UpdateStatus_ChangesIsActive()
    {
        var (username, userId) = await AddUser();

        Assert.Equal(Success, Status(await Post("UpdateStatus", new { userId, IsActive = false, BranchId = Branch, SystemTypeId = SystemType })));

        Assert.False((await Login(username, "secret")).GetProperty("isActive").GetBoolean());
    }

    [Fact]
    public async Task UpdatePassword_ReplacesThePassword()
    {
        var (username, userId) = await AddUser();

        Assert.Equal(Success, Status(await Post("UpdatePassword", new { UserId = userId, Password = "new", BranchId = Branch, SystemTypeId = SystemType })));

        Assert.Equal(Success, Status(await Login(username, "new")));
        // The old password must stop working once the new one is set.
        Assert.Equal(InvalidPassword, Status(await Login(username, "secret")));
    }

    [Fact]
    public async Task UpdatePasswordByUsername_ReplacesThePassword()
    {
        var (username, _) = await AddUser();

        Assert.Equal(Success, Status(await Post("UpdatePasswordByUsername", new { UserName = username, Password = "new", BranchId = Branch, SystemTypeId = SystemType })));

        Assert.Equal(Success, Status(await Login(username, "new")));
    }

    [Fact]
    public async Task DeleteUser_RemovesTheUser()
    {
        var (username, userId) = await AddUser();

        Assert.Equal(Success, Status(await Post("DeleteUser", new { UserId = userId, BranchId = Branch, SystemTypeId = SystemType })));

        // A deleted user is reported as unknown (NotFound).
        Assert.Equal(NotFound, Status(await Login(username, "secret")));
    }

    [Fact]
    public async Task AddUser_TwiceInABranch_AnswersDuplicateWithTheFirstId_ButNotInAnotherBranch()
    {
        var (username, userId) = await AddUser();

        var answer = await Post("AddUser", new { username, password = "other", BranchId = Branch, SystemTypeId = SystemType });

        Assert.Equal(DublicateUser, Status(answer));
        // The duplicate answer carries the id of the user already stored, not a new one.
        Assert.Equal(userId, answer.GetProperty("userId").GetGuid());
        // The same name with a different branch (Branch + 1) is accepted, so uniqueness is only
        // checked within a branch.
        Assert.Equal(Success, Status(await Post("AddUser", new { username, password = "other", BranchId = Branch + 1, SystemTypeId = SystemType })));
    }

    [Fact]
    public async Task UnknownUser_AnswersNotFound()
    {
        var nobody = Guid.NewGuid();
        Assert.Equal(NotFound, Status(await Login("nobody", "secret")));
        Assert.Equal(NotFound, Status(await Post("UpdateUser", new { UserId = nobody, FirstName = "A", LastName = "B", BranchId = Branch, SystemTypeId = SystemType })));
        Assert.Equal(NotFound, Status(await Post("UpdateStatus", new { UserId = nobody, BranchId = Branch, SystemTypeId = SystemType })));
        Assert.Equal(NotFound, Status(await Post("UpdatePassword", new { UserId = nobody, Password = "x", BranchId = Branch, SystemTypeId = SystemType })));
    }

    [Theory]
    [InlineData("AddUser", "Password Is Required")]
    [InlineData("login", "Username Is Required")]
    [InlineData("UpdateUser", "FirstName Is Required")]
    public async Task RequestMissingAField_Answers500WithTheMessage(string action, string message)
    {
        // Each case leaves out one field: with "login" Username is null; with "AddUser" Password
        // is null; with "UpdateUser" FirstName is absent, while Username and Password stay set.
        var body = new { Username = action == "login" ? null : "someone", Password = action == "AddUser" ? null : "secret", LastName = "B", BranchId = Branch, SystemTypeId = SystemType };

        var response = await _client.PostAsJsonAsync($"/Api/user/{action}", body);

        // Validation failures come back as a 500 whose body is the bare message text, not the
        // usual JSON answer.
        Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
        Assert.Equal(message, await response.Content.ReadAsStringAsync());
    }
}
