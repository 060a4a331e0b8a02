/*
 * Covers user management, profiles, passwords, teacher lists, education statistics, login points,
 * direct service calls and profile pictures. Most tests use HTTP clients from ApiFixture and query
 * the database with Dapper to see the effects. Helpers such as Post, Is, Succeeded, UserId,
 * SetSettings and SetPassword read replies and change data. Any setting a test switches on is
 * switched back off in a finally block, because the whole collection shares the database and a
 * failed assertion must not leave it on. The picture test reads the FTP server directly to see
 * which files the API kept.
 */
using System.Text.Json;
using Dapper;
using Framework.Base;
using Framework.Enums;
using Service.Membership.Account;
using Service.Membership.Account.Request;
using Service.Membership.User;
using Service.Membership.User.Request;
using static Api.Tests.MembershipServers;
using static Framework.Enums.EBaseMessageStatusCode;

namespace Api.Tests;

/// <summary>Users (UserController) and a user's points (GamificationController) through the Api.</summary>
[Collection(ApiCollection.Name)]
public class UserTests(ApiFixture api, MembershipServers servers) : IClassFixture<MembershipServers>
{
    private readonly MembershipServers _servers = servers.For(api);

    /// <summary>
    /// Creates a user with the Student role on branch 1 and signs them in, returning both the id
    /// and the client.
    /// </summary>
    private (int Id, HttpClient Client) Student(string name)
    {
        var userId = api.CreateUser(name, ("Student", EEntityType.Branch, 1));
        return (userId, api.SignedIn(userId, name));
    }

    /// <summary>
    /// AddUser body with email defaulting to the username at 127.0.0.1. It sends first names in two
    /// languages but a last name in one, and the stored FirstName is later expected to be the
    /// language 1 value.
    /// </summary>
    private static object NewUser(string username, string password = "User@123", string email = null) => new
    {
        username, password, email = email ?? $"{username}@127.0.0.1", roleId = 3, departmentIdList = new[] { 1 }, isActive = true,
        firstNameList = new[] { new { languageId = 1, value = "First" }, new { languageId = 2, value = "First-en" } },
        lastNameList = new[] { new { languageId = 1, value = "Last" } }, mobile = "0912", gender = 1
    };

    [Fact]
    public async Task User_list_is_searched_by_name_for_a_manager_only()
    {
        // Both names start with usr-list-, and searching usr-list-t returns only usr-list-two, so
        // the search matches part of the name.
        Student("usr-list-one");
        Student("usr-list-two");
        var (_, student) = Student("usr-list-student");

        var items = (await ApiFixture.GetJson(api.Admin(), "/api/User/GetUserList?userName=usr-list-t")).GetProperty("items");
        Assert.Equal(new[] { "usr-list-two" }, items.EnumerateArray().Select(a => a.GetProperty("username").GetString()));
        // The same search from a Student is refused.
        Is(AccessDenied, await ApiFixture.GetJson(student, "/api/User/GetUserList?userName=usr"));
    }

    [Fact]
    public async Task Added_user_gets_the_password_role_department_and_names_by_the_settings_rules()
    {
        var admin = api.Admin();
        var added = await Post(admin, "/api/User/AddUser", NewUser("usr-added"));
        var userId = UserId(added);
        using (var connection = api.Open())
        {
            // The language 1 first name and last name are the ones stored on the user row.
            var user = connection.QuerySingle("SELECT FirstName, LastName FROM Membership.[User] WHERE UserId = @userId", new { userId });
            Assert.Equal(("First", "Last"), ((string)user.FirstName, (string)user.LastName));
            // Role 3 at EntityType 1, department 1 and the mobile are stored exactly as sent in
            // the body.
            Assert.Equal(1, connection.QuerySingle<int>("SELECT COUNT(*) FROM Membership.UserRole WHERE UserId = @userId AND RoleId = 3 AND EntityType = 1", new { userId }));
            Assert.Equal(1, connection.QuerySingle<int>("SELECT COUNT(*) FROM Department.UserDepartment WHERE UserId = @userId AND DepartmentId = 1", new { userId }));
            Assert.Equal("0912", connection.QuerySingle<string>("SELECT Mobile FROM Membership.UserDetail WHERE UserId = @userId", new { userId }));
        }

        // Logging in with the given password returns the new user's id, so the password was stored
        // usably.
        Assert.Equal(userId, UserId(await Post(api.Anonymous(), "/api/Account/Login", new { userName = "usr-added", password = "User@123" })));
        // Reusing the username gives DuplicatedRecord, the password 123 fails the password rule,
        // and u! fails the username rule.
        Is(DuplicatedRecord, await Post(admin, "/api/User/AddUser", NewUser("usr-added")));
        Is(PasswordIsNotValid, await Post(admin, "/api/User/AddUser", NewUser("usr-added2", "123")));
        Is(UsernameIsNotValid, await Post(admin, "/api/User/AddUser", NewUser("u!")));
        // With IS_EMAIL_REQUIRED_PATH set to true, an empty email is IncompleteInformation.
        SetSettings(api, ("IS_EMAIL_REQUIRED_PATH", "true"));
        try
        {
            Is(IncompleteInformation, await Post(admin, "/api/User/AddUser", NewUser("usr-added3", email: "")));
        }
        finally
        {
            SetSettings(api, ("IS_EMAIL_REQUIRED_PATH", "false"));
        }
        // A signed-in Student cannot add users.
        Is(AccessDenied, await Post(Student("usr-adder").Client, "/api/User/AddUser", NewUser("usr-added4")));
    }

    [Fact]
    public async Task User_is_updated_locked_and_deleted()
    {
        var admin = api.Admin();
        var userId = UserId(await Post(admin, "/api/User/AddUser", NewUser("usr-updated")));
        // The update changes email, role and mobile, locks the user, clears departments with an
        // empty list and sends only a language 1 first name.
        var update = await Post(admin, "/api/User/UpdateUser", new
        {
            userId, email = "renamed@127.0.0.1", roleId = 2, isActive = true, isLockedOut = true, departmentIdList = Array.Empty<int>(),
            firstNameList = new[] { new { languageId = 1, value = "Renamed" } }, mobile = "0935"
        });
        Assert.True(Succeeded(update));
        using (var connection = api.Open())
        {
            var user = connection.QuerySingle("SELECT FirstName, LastName, Email, IsLockedOut FROM Membership.[User] WHERE UserId = @userId", new { userId });
            // LastName stays Last because the update sent no last names.
            Assert.Equal(("Renamed", "Last", "renamed@127.0.0.1", true), ((string)user.FirstName, (string)user.LastName, (string)user.Email, (bool)user.IsLockedOut));
            // The role is replaced rather than added: only role 2 remains.
            Assert.Equal(new[] { 2 }, connection.Query<int>("SELECT RoleId FROM Membership.UserRole WHERE UserId = @userId", new { userId }));
            Assert.Equal(0, connection.QuerySingle<int>("SELECT COUNT(*) FROM Department.UserDepartment WHERE UserId = @userId", new { userId }));
            Assert.Equal("0935", connection.QuerySingle<string>("SELECT Mobile FROM Membership.UserDetail WHERE UserId = @userId", new { userId }));
        }
        // The correct password still fails once the user is locked.
        Is(UserIsLocked, await Post(api.Anonymous(), "/api/Account/Login", new { userName = "usr-updated", password = "User@123" }));

        Assert.True(Succeeded(await Post(admin, "/api/User/DeleteUser", new { userId })));
        using (var connection = api.Open())
            Assert.Equal(0, connection.QuerySingle<int>("SELECT COUNT(*) FROM Membership.[User] WHERE UserId = @userId", new { userId }));
        // A second delete of the removed user answers RecordNotFound.
        Is(RecordNotFound, await Post(admin, "/api/User/DeleteUser", new { userId }));
    }

    [Fact]
    public async Task Profiles_show_the_user_and_his_detail_to_himself_and_others()
    {
        var (userId, client) = Student("usr-profile");
        using (var connection = api.Open())
        {
            // Email, biography and a profile entry pointing at me.png are set by SQL rather than
            // through the API.
            connection.Execute("UPDATE Membership.[User] SET Email = 'usr-profile@127.0.0.1', Biography = 'Reads.' WHERE UserId = @userId", new { userId });
            connection.Execute("INSERT INTO Membership.UserProfile (KeyValue, ProfileKeyId, UserId, CreateDateTime) VALUES ('me.png', 1, @userId, GETDATE())", new { userId });
        }

        var profile = await ApiFixture.GetJson(client, "/api/User/GetUserProfile");
        Assert.Equal(("usr-profile", "http://127.0.0.1:5020/Branch-1/png/me.png"), (profile.GetProperty("username").GetString(), profile.GetProperty("imageUrl").GetString()));
        var detail = await ApiFixture.GetJson(client, "/api/User/GetUserProfileDetail");
        Assert.Equal(("Reads.", "usr-profile@127.0.0.1"), (detail.GetProperty("biography").GetString(), detail.GetProperty("email").GetString()));
        var other = await ApiFixture.GetJson(Student("usr-profile-other").Client, $"/api/User/GetOtherUserProfile?userId={userId}");
        // Another user sees the biography, but the email comes back null.
        Assert.Equal(("Reads.", JsonValueKind.Null), (other.GetProperty("biography").GetString(), other.GetProperty("email").ValueKind));
        // CheckLoginUser returns the id of the signed-in client's user.
        Assert.Equal(userId, UserId(await ApiFixture.GetJson(client, "/api/Account/CheckLoginUser")));
    }

    [Fact]
    public async Task User_information_is_read_and_updated_by_the_settings_rules()
    {
        var (userId, client) = Student("usr-info");
        // The user updates their own names, display name, email, national code and birth date.
        var update = await Post(client, "/api/User/UpdateUserInformation", new
        {
            firstName = "Info", lastName = "Person", englishFirstName = "Info-en", englishLastName = "Person-en", displayName = "IP",
            email = "usr-info@127.0.0.1", nationalCode = "123", birthDate = "2000-01-02T00:00:00"
        });
        Assert.True(Succeeded(update));

        var information = (await ApiFixture.GetJson(client, "/api/User/GetUserInformation")).GetProperty("userInformation");
        // birthDate is read back in the same form it was sent.
        Assert.Equal(("Info", "Person-en", "123", "2000-01-02T00:00:00"), (information.GetProperty("firstName").GetString(),
            information.GetProperty("englishLastName").GetString(), information.GetProperty("nationalCode").GetString(), information.GetProperty("birthDate").GetString()));

        // With IS_MOBILE_PATH set to true, an update without a mobile is IncompleteInformation.
        SetSettings(api, ("IS_MOBILE_PATH", "true"));
        try
        {
            Is(IncompleteInformation, await Post(client, "/api/User/UpdateUserInformation", new { firstName = "Info" }));
        }
        finally
        {
            SetSettings(api, ("IS_MOBILE_PATH", "false"));
        }
    }

    [Fact]
    public async Task Password_is_changed_with_the_old_one_and_in_ARAS_too()
    {
        var (userId, client) = Student("usr-password");
        // A known password is set directly so that the login and the old-password check have a
        // value to compare against.
        SetPassword(api, userId, "Old@1234");
        var login = new { userName = "usr-password", password = "Old@1234" };
        Assert.Equal(userId, UserId(await Post(api.Anonymous(), "/api/Account/Login", login))); // ARAS learns the user

        // A wrong old password and a mismatched confirmation are both refused; only the third call
        // changes the password.
        Is(OldPasswordIsIncorect, await Post(client, "/api/User/ChangePassword", new { oldPassword = "Wrong@1", password = "New@1234", confirmPassword = "New@1234" }));
        Is(PasswordAndConfirmPasswordAreNotEqual, await Post(client, "/api/User/ChangePassword", new { oldPassword = "Old@1234", password = "New@1234", confirmPassword = "New@12345" }));
        Is(Success, await Post(client, "/api/User/ChangePassword", new { oldPassword = "Old@1234", password = "New@1234", confirmPassword = "New@1234" }));
        // The old password now fails, and the new one logs in as the same user.
        Is(UsernameOrPasswordIncorect, await Post(api.Anonymous(), "/api/Account/Login", login));
        Assert.Equal(userId, UserId(await Post(api.Anonymous(), "/api/Account/Login", new { userName = "usr-password", password = "New@1234" })));
    }

    [Fact]
    public async Task Teachers_are_listed_and_a_biography_updated()
    {
        // The Teacher role on branch 1 puts the user in the anonymous teacher list, while the
        // admin is expected not to be in it.
        var teacherId = api.CreateUser("usr-teacher", ("Teacher", EEntityType.Branch, 1));
        var teachers = (await ApiFixture.GetJson(api.Anonymous(), "/api/User/GetTeacherList")).GetProperty("items");
        Assert.Contains(teachers.EnumerateArray(), a => a.GetProperty("userId").GetInt32() == teacherId);
        Assert.DoesNotContain(teachers.EnumerateArray(), a => a.GetProperty("userId").GetInt32() == api.AdminId);

        var client = api.SignedIn(teacherId, "usr-teacher");
        // The teacher's own biography update shows in their profile detail.
        Assert.True(Succeeded(await Post(client, "/api/User/UpdateBiography", new { biography = "Teaches." })));
        Assert.Equal("Teaches.", (await ApiFixture.GetJson(client, "/api/User/GetUserProfileDetail")).GetProperty("biography").GetString());
    }

    [Fact]
    public async Task Education_statistics_list_the_users_lessons()
    {
        var (userId, client) = Student("usr-stats");
        using (var connection = api.Open())
        {
            // The term, lesson and presented lesson with pass score 12 are inserted by SQL, and
            // the user gets role 3 on that presented lesson at entity type 2; each run gets a new
            // ResourceId.
            var termId = connection.QuerySingle<int>("""
                INSERT INTO LMS.Term (TermTitle, TermCode, BranchId, IsGlobal, IsAbledToDownloadForStudent, IsAbledToViewForStudent, ScoreOutOfTwenty, ResourceId, CreateDateTime)
                VALUES ('usr-term', 'usr-term', 1, 0, 0, 0, 0, @id, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int);
                """, new { id = Guid.NewGuid() });
            var lessonId = connection.QuerySingle<int>("""
                INSERT INTO LMS.Lesson (Lessontitle, LessonCode, BranchId, IsGlobal, Source, CreateDateTime) VALUES ('usr-lesson', 'usr-lesson', 1, 0, 1, GETDATE());
                SELECT CAST(SCOPE_IDENTITY() AS int);
                """);
            var presentedLessonId = connection.QuerySingle<int>("""
                INSERT INTO LMS.PresentedLesson (PresentedLessonTitle, TermId, BranchId, LessonId, IsLessonContentVisible, IsGlobal, ConditionType, Source, IsActive, PassScore, CreateDateTime)
                VALUES ('usr-presented', @termId, 1, @lessonId, 1, 0, 1, 1, 1, 12, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int);
                """, new { termId, lessonId });
            connection.Execute("INSERT INTO Membership.UserRole (UserId, RoleId, EntityId, EntityType, CreateDateTime) VALUES (@userId, 3, @presentedLessonId, 2, GETDATE())",
                new { userId, presentedLessonId });
        }

        // Exactly one row comes back, carrying the term title, presented lesson title and pass
        // score 12, and the profile detail counts that one presented lesson.
        var item = Assert.Single((await ApiFixture.GetJson(client, "/api/User/GetUserEducationStatistics")).GetProperty("items").EnumerateArray());
        Assert.Equal(("usr-term", "usr-presented", 12), (item.GetProperty("termTitle").GetString(), item.GetProperty("presentedLessonTitle").GetString(), item.GetProperty("passScore").GetInt32()));
        Assert.Equal(1, (await ApiFixture.GetJson(client, "/api/User/GetUserProfileDetail")).GetProperty("presentedLessonCount").GetInt32());
    }

    [Fact]
    public async Task Login_earns_the_components_points_once_a_day_and_the_user_sees_his_points()
    {
        var (userId, client) = Student("usr-points");
        SetPassword(api, userId, "Points@1");
        using var connection = api.Open();
        // An active component on branch 1 worth 7 points with a MaxPoint of 100; the test expects
        // logins to earn it.
        var componentId = connection.QuerySingle<int>("""
            INSERT INTO Gamification.Component (Title, Point, MaxPoint, Module, IsActive, BranchId, CreateDateTime) VALUES ('Login', 7, 100, 1, 1, 1, GETDATE());
            SELECT CAST(SCOPE_IDENTITY() AS int);
            """);
        try
        {
            // Two logins on the same day give 7 points, not 14, so the component is earned once a
            // day.
            for (var i = 0; i < 2; i++)
                Assert.Equal(userId, UserId(await Post(api.Anonymous(), "/api/Account/Login", new { userName = "usr-points", password = "Points@1" })));
            Assert.Equal(7, connection.QuerySingle<int>("SELECT SUM(TakenPoint) FROM Gamification.Point WHERE UserId = @userId AND ComponentId = @componentId", new { userId, componentId }));

            // 10 presented lesson points plus the 7 component points give a totalPoint of 17.
            connection.Execute("INSERT INTO LMS.PresentedLessonPoint (Point, PresentedLessonId, UserId, CreateDateTime) VALUES (10, 1, @userId, GETDATE())", new { userId });
            var points = await ApiFixture.GetJson(client, "/api/Gamification/GetUserPoint");
            Assert.Equal(17, points.GetProperty("userPoint").GetProperty("totalPoint").GetDouble());
            // A user created with no roles is refused the points call.
            Is(AccessDenied, await ApiFixture.GetJson(api.SignedIn(api.CreateUser("usr-points-none"), "usr-points-none"), "/api/Gamification/GetUserPoint"));
        }
        finally
        {
            // The component is deactivated in finally so that logins in later tests earn nothing
            // from it.
            connection.Execute("UPDATE Gamification.Component SET IsActive = 0 WHERE ComponentId = @componentId", new { componentId });
        }
    }

    /// <summary>The calls of IntegrationController and JamController, whose controllers join the build later.</summary>
    [Fact]
    public void Integration_and_Jam_calls_add_find_update_and_sign_in_users()
    {
        // The services are resolved from the fixture and called directly, with branch 1 and
        // English set once in a shared request.
        var users = api.GetService<IUserService>();
        var request = new BaseRequest { BranchId = 1, Language = ELanguage.English };
        // A fresh but identical add request each time, so the second add hits DuplicatedRecord.
        IntegrationAddUserRequest New() => new(request) { Username = "usr-int", Password = "Int@1234", RoleId = 3, DepartmentId = 1, IsActive = true };
        var userId = users.IntegrationAddUser(New()).UserId;
        Assert.Equal(userId, users.GetUserId("usr-int", 1));
        Assert.Equal(DuplicatedRecord, users.IntegrationAddUser(New()).MessageResponse.StatusCode);

        Assert.True(users.UpdateJamUser(new UpdateJamUserRequest(request) { UserId = userId, FirstName = "Jam", LastName = "User", UserName = "usr-jam" }).MessageResponse.Success);
        // The rename moves the id to usr-jam, and the old name now resolves to 0.
        Assert.Equal((userId, 0), (users.GetUserId("usr-jam", 1), users.GetUserId("usr-int", 1)));
        // The regex in the request decides validity: 12 has 2 characters and fails ^.{6,}$, while
        // Jam@1234 has 8 and passes.
        var password = new UpdateUserPasswordRequest(request) { UserName = "usr-jam", Password = "12", RegexPassword = "^.{6,}$" };
        Assert.Equal(PasswordIsNotValid, users.UpdateUserPassword(password).MessageResponse.StatusCode);
        password.Password = "Jam@1234";
        Assert.True(users.UpdateUserPassword(password).MessageResponse.Success);

        var accounts = api.GetService<IAccountService>();
        // An inactive user gets UserIsNotActive from LoginSSO; after reactivation, Auth.FetchUser
        // reads the same user id from the returned token.
        users.ChangeUserActiveStatus(new ChangeUserActiveStatusRequest(request) { UserId = userId, IsActive = false });
        Assert.Equal(UserIsNotActive, accounts.LoginSSO(new LoginByTokenRequest { Username = "usr-jam", BranchId = 1 }).MessageResponse.StatusCode);
        users.ChangeUserActiveStatus(new ChangeUserActiveStatusRequest(request) { UserId = userId, IsActive = true });
        var login = accounts.LoginSSO(new LoginByTokenRequest { Username = "usr-jam", BranchId = 1 });
        Assert.Equal(userId, Framework.Security.Auth.FetchUser(login.Token).UserId);
    }

    [Fact]
    public async Task Profile_picture_is_uploaded_to_the_FTP_server_replaced_and_deleted()
    {
        FtpServer.Ensure();
        var (userId, client) = Student("usr-picture");
        // Connects to the FTP server on port 5042 to check which files the API left under
        // Branch-1/png.
        using var ftp = new FluentFTP.FtpClient("127.0.0.1", 5042, "standin", "standin");
        bool Stored(string name) => ftp.FileExists("Branch-1/png/" + name);
        // Posts me.png under the form field File, reads the file name back from imageUrl, checks
        // that the file exists on FTP and returns the name.
        async Task<string> Upload()
        {
            using var form = new MultipartFormDataContent { { new ByteArrayContent([137, 80, 78, 71]), "File", "me.png" } };
            var response = JsonDocument.Parse(await (await client.PostAsync("/api/User/UploadProfilePicture", form)).Content.ReadAsStringAsync()).RootElement;
            Assert.True(Succeeded(response));
            var url = (await ApiFixture.GetJson(client, "/api/User/GetUserProfile")).GetProperty("imageUrl").GetString();
            Assert.StartsWith("http://127.0.0.1:5020/Branch-1/png/", url);
            Assert.True(Stored(Path.GetFileName(url)));
            return Path.GetFileName(url);
        }

        var first = await Upload();
        var second = await Upload();
        // After the second upload the first file is gone, so the user keeps only one stored
        // picture.
        Assert.False(Stored(first));
        // The HTML upload is refused, and the current picture stays in place.
        using (var page = new MultipartFormDataContent { { new ByteArrayContent("<p>"u8.ToArray()), "File", "me.html" } })
            Assert.False(Succeeded(JsonDocument.Parse(await (await client.PostAsync("/api/User/UploadProfilePicture", page)).Content.ReadAsStringAsync()).RootElement));
        Assert.True(Stored(second));
        // Deleting the image removes the file and leaves imageUrl null.
        Assert.True(Succeeded(await Post(client, "/api/User/DeleteUserImage", new { })));
        Assert.False(Stored(second));
        Assert.Equal(JsonValueKind.Null, (await ApiFixture.GetJson(client, "/api/User/GetUserProfile")).GetProperty("imageUrl").ValueKind);
    }
}
