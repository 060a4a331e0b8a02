/*
 * Drives the endpoints that outside systems call, IntegrationController and JamController, and
 * checks both their status codes and the rows they leave in the database. Each test makes its own
 * data, with a tag or a Guid fragment in codes and usernames, so tests that share the fixture
 * don't meet each other's rows. The integration tests add a lesson or a user, then enrol, remove
 * or update it step by step, each step relying on the state the step before left. The last test
 * checks that callers without a valid token, or without the right to an operation, are turned
 * away.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Dapper;
using Framework.Enums;
using Framework.Security;
using static Api.Tests.LessonScenario;

namespace Api.Tests;

/// <summary>IntegrationController and JamController: the calls other systems make with a signed-in user's token.</summary>
[Collection(ApiCollection.Name)]
public class IntegrationJamTests(ApiFixture api)
{
    /// <summary>
    /// Finds the Student role of branch 1 by name rather than assuming a fixed id, because the
    /// integration calls take a roleId.
    /// </summary>
    private int StudentRoleId()
    {
        using var connection = api.Open();
        return connection.QuerySingle<int>("SELECT RoleId FROM Membership.Role WHERE Name = 'Student' AND BranchId = 1");
    }

    [Fact]
    public async Task Integration_adds_a_lesson_and_users_to_it_and_removes_them()
    {
        var s = new LessonScenario(api);
        var admin = api.Admin();
        // The scenario's tag makes this lesson code unique, so only this test's second call meets
        // the duplicate.
        var code = $"I{s.Tag}";
        var added = await Post(admin, "/api/Integration/AddPresentedLesson", new { presentedLessonTitle = "Integrated", presentedLessonCode = code, termId = s.TermId, passScore = 10 });
        Assert.Equal(EBaseMessageStatusCode.Success, Status(added));
        // Reusing a lesson code gives DuplicatedRecord even with a different title.
        Assert.Equal(EBaseMessageStatusCode.DuplicatedRecord, Status(await Post(admin, "/api/Integration/AddPresentedLesson", new { presentedLessonTitle = "Again", presentedLessonCode = code, termId = s.TermId })));
        var id = added.GetProperty("presentedLessonId").GetInt32();
        // The IntegrationDepartmentId setting's department (1) and a lesson of the same code.
        Assert.Equal("Enterprise", (await ApiFixture.GetJson(admin, $"/api/PresentedLesson/GetPresentedLessonInformation?presentedLessonId={id}")).GetProperty("item").GetProperty("departmentTitle").GetString());
        // The lesson row is joined to its Lesson to confirm that the code was stored there.
        using (var connection = api.Open())
            Assert.Equal(code, connection.QuerySingle<string>("SELECT l.LessonCode FROM LMS.PresentedLesson pl JOIN LMS.Lesson l ON l.LessonId = pl.LessonId WHERE pl.PresentedLessonId = @id", new { id }));

        // This object is reused for the later calls, and with-expressions change one field to
        // build the unknown-lesson and unknown-user cases.
        var enrol = new { username = s.StudentName, presentedLessonCode = code, roleId = StudentRoleId() };
        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, "/api/Integration/AddUserToPresentedLesson", enrol)));
        // Enrolling the same user twice gives DuplicatedRecord, and an unknown lesson code or
        // username gives RecordNotFound.
        Assert.Equal(EBaseMessageStatusCode.DuplicatedRecord, Status(await Post(admin, "/api/Integration/AddUserToPresentedLesson", enrol)));
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, "/api/Integration/AddUserToPresentedLesson", enrol with { presentedLessonCode = "none" })));
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, "/api/Integration/AddUserToPresentedLesson", enrol with { username = "nobody" })));
        // After these calls, only the one successful enrolment shows in the lesson's user role
        // list.
        Assert.Equal(new[] { s.Student }, Ids(await ApiFixture.GetJson(admin, $"/api/PresentedLesson/GetPresentedLessonUserRoleList?presentedLessonId={id}"), "userId"));

        var remove = new { username = s.StudentName, presentedLessonCode = code };
        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, "/api/Integration/RemoveUserFromPresentedLesson", remove)));
        // A second removal finds no enrolment and answers RecordNotFound.
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, "/api/Integration/RemoveUserFromPresentedLesson", remove)));
        // The student's own token is valid but lacks the operation, so the call answers
        // AccessDenied.
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, Status(await Post(api.SignedIn(s.Student, s.StudentName), "/api/Integration/AddUserToPresentedLesson", enrol)));
    }

    [Fact]
    public async Task Integration_adds_a_user_and_Jam_updates_him_his_password_and_active_status()
    {
        // Eight hex characters of a new Guid keep this test's usernames apart from every other
        // run.
        var tag = Guid.NewGuid().ToString("N")[..8];
        var admin = api.Admin();
        var added = await Post(admin, "/api/Integration/AddUser", new { roleId = StudentRoleId(), username = $"i{tag}", password = "Int@123", firstName = "In", lastName = "Tegrated", isActive = true });
        var userId = added.GetProperty("userId").GetInt32();
        Assert.Equal(EBaseMessageStatusCode.Success, Status(added));
        using var connection = api.Open();
        // In the IntegrationDepartmentId setting's department (1).
        Assert.Equal(1, connection.QuerySingle<int>("SELECT DepartmentId FROM Department.UserDepartment WHERE UserId = @userId", new { userId }));

        // The Jam calls run in order: renaming the user to the j-name first means the password
        // update must find him by his new username.
        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, "/api/Jam/UpdateUser", new { userId, firstName = "Jam", lastName = "User", userName = $"j{tag}" })));
        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, "/api/Jam/UpdateUserPassword", new { userName = $"j{tag}", password = "Jam@1234" })));
        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, "/api/Jam/ChangeUserActiveStatus", new { userId, isActive = false })));
        // One row read after the deactivation checks all three updates together.
        var user = connection.QuerySingle("SELECT Username, FirstName, Password, IsActive FROM Membership.[User] WHERE UserId = @userId", new { userId });
        // The test expects the stored password to be the lowercase hex SHA-256 of the password, a
        // hyphen and the user id; for user 42 that is the hash of "Jam@1234-42".
        var hash = Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes($"Jam@1234-{userId}"))).ToLowerInvariant();
        Assert.Equal(($"j{tag}", "Jam", hash, false), ((string)user.Username, (string)user.FirstName, (string)user.Password, (bool)user.IsActive));
    }

    [Fact]
    public async Task Integration_cartable_gives_a_token_that_signs_the_user_in_by_SSO()
    {
        var s = new LessonScenario(api);
        // The assert expects the student to have exactly one cartable activity, titled with the
        // tag. The same reply carries a token for that user.
        var cartable = await Post(api.Admin(), "/api/Integration/FetchIntegrationCartableActivities", new { userName = s.StudentName, pageNumber = 1, pageSize = 5 });
        Assert.Equal((1, s.Tag), (cartable.GetProperty("totalCount").GetInt32(), Items(cartable).Single().GetProperty("title").GetString()));
        var token = cartable.GetProperty("userToken").GetString();

        var client = api.Anonymous();
        // A random Guid as the token must be refused with LOGIN_FAIL before the real token is
        // tried.
        var refused = await ApiFixture.GetJson(client, $"/api/Integration/SSO?username={s.StudentName}&token={Guid.NewGuid()}&link=/home");
        Assert.Equal(EBaseMessageStatusCode.LOGIN_FAIL, Status(refused));
        // GetAsync is used instead of the JSON helper so that the response headers, with
        // Set-Cookie, can still be read.
        var response = await client.GetAsync($"/api/Integration/SSO?username={s.StudentName}&token={token}&link=/home");
        var signedIn = await response.Content.ReadFromJsonAsync<JsonElement>();
        Assert.Equal("/home", signedIn.GetProperty("link").GetString());
        // The token runs from after "Token=", which is 6 characters, up to the first semicolon.
        // Auth.FetchUser on that token must give the student.
        var cookie = response.Headers.GetValues("Set-Cookie").Single(a => a.StartsWith("Token="));
        Assert.Equal(s.StudentName, Auth.FetchUser(cookie[6..cookie.IndexOf(';')]).UserName);
    }

    [Fact]
    public async Task Jam_reads_a_lessons_user_roles_and_updates_the_lesson_by_code_and_by_id()
    {
        var s = new LessonScenario(api);
        var admin = api.Admin();
        // The lesson is looked up by the code "Alpha " plus the tag, and both enrolled users come
        // back, student before teacher.
        var roles = await ApiFixture.GetJson(admin, $"/api/Jam/GetPresentedLessonUserRoleList?presentedLessonCode=Alpha {s.Tag}");
        Assert.Equal(new[] { s.Student, s.Teacher }, Ids(roles, "userId"));
        Assert.Equal(new[] { s.Student }, Ids(await ApiFixture.GetJson(admin, $"/api/Jam/GetPresentedLessonUserRoleList?presentedLessonCode=Alpha {s.Tag}&userName={s.StudentName}"), "userId"));
        // An empty code gives BAD_REQUEST, while an unknown code, or an unknown user on a known
        // code, gives RecordNotFound.
        Assert.Equal(EBaseMessageStatusCode.BAD_REQUEST, Status(await ApiFixture.GetJson(admin, "/api/Jam/GetPresentedLessonUserRoleList?presentedLessonCode=")));
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await ApiFixture.GetJson(admin, "/api/Jam/GetPresentedLessonUserRoleList?presentedLessonCode=none")));
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await ApiFixture.GetJson(admin, $"/api/Jam/GetPresentedLessonUserRoleList?presentedLessonCode=Alpha {s.Tag}&userName=nobody")));

        // UpdatePresentedLesson finds the lesson by code and UpdatePresentedLessonById finds it by
        // id; the query at the end checks both against the stored rows.
        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, "/api/Jam/UpdatePresentedLesson", new { presentedLessonCode = $"Beta {s.Tag}", presentedLessonTitle = "By code", hour = 3 })));
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, "/api/Jam/UpdatePresentedLesson", new { presentedLessonCode = "none", presentedLessonTitle = "x" })));
        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, "/api/Jam/UpdatePresentedLessonById", new { presentedLessonId = s.Past, presentedLessonTitle = "By id", presentedLessonCode = $"P{s.Tag}", passScore = 9 })));
        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, "/api/Jam/ChangePresentedLessonActiveStatus", new { presentedLessonId = s.Open, isActive = false })));
        using var connection = api.Open();
        // Tuples are compared as strings so that the nullable Hour and the mixed tuple types
        // compare alike. Rows are ordered by id, so the expected list must follow the scenario's
        // id order.
        Assert.Equal(new[] { ("By code", 3, true), ("By id", (int?)null, true), ($"Open {s.Tag}", null, false) }.Select(a => a.ToString()),
            connection.Query<(string, int?, bool)>("SELECT PresentedLessonTitle, Hour, IsActive FROM LMS.PresentedLesson WHERE PresentedLessonId IN @ids ORDER BY PresentedLessonId",
                new { ids = new[] { s.Other, s.Past, s.Open } }).Select(a => a.ToString()));
    }

    [Fact]
    public async Task Jam_calls_need_a_valid_token_and_the_operation()
    {
        var s = new LessonScenario(api);
        var wrong = api.Anonymous();
        // The cookie holds a string that is not a token, and it must be refused just like no
        // cookie at all.
        wrong.DefaultRequestHeaders.Add("Cookie", "Token=not-a-token");
        // Both clients are read through the message property, which must be err_Access_Denied,
        // rather than through a status code.
        foreach (var client in new[] { api.Anonymous(), wrong })
            Assert.Equal("err_Access_Denied", (await ApiFixture.GetJson(client, $"/api/Jam/GetPresentedLessonUserRoleList?presentedLessonCode=Alpha {s.Tag}")).GetProperty("message").GetString());
        var student = api.SignedIn(s.Student, s.StudentName);
        // A valid token is not enough: the student lacks the Jam operations, so both the read and
        // the write answer AccessDenied.
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, Status(await ApiFixture.GetJson(student, $"/api/Jam/GetPresentedLessonUserRoleList?presentedLessonCode=Alpha {s.Tag}")));
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, Status(await Post(student, "/api/Jam/ChangePresentedLessonActiveStatus", new { presentedLessonId = s.Current, isActive = false })));
    }
}
