/*
 * Drives the presented-lesson management endpoints and the signed-in user's role listing over
 * HTTP, checking the status code each call answers. Each test builds a fresh LessonScenario and
 * puts its Tag into codes and user names, which keeps them apart from other tests. The statically
 * imported Post, Status, Items and Ids helpers send requests and unwrap the answers. Inside a test
 * the calls form a chain: later asserts read back what earlier calls wrote, so the order matters,
 * for example a delete is followed by a list that must come back empty.
 */
using Dapper;
using Framework.Enums;
using static Api.Tests.LessonScenario;

namespace Api.Tests;

/// <summary>PresentedLessonController's management (WelrinixApi) and UserRoleController.</summary>
[Collection(ApiCollection.Name)]
public class PresentedLessonManagementTests(ApiFixture api)
{
    /// <summary>
    /// Base route for every presented-lesson call; action names are appended directly, so the
    /// trailing slash is required.
    /// </summary>
    private const string Url = "/api/PresentedLesson/";

    /// <summary>
    /// Reads a role id by name for branch 1 straight from the database instead of hard-coding it;
    /// QuerySingle throws unless exactly one row matches.
    /// </summary>
    private int RoleId(string name)
    {
        using var connection = api.Open();
        return connection.QuerySingle<int>("SELECT RoleId FROM Membership.Role WHERE Name = @name AND BranchId = 1", new { name });
    }

    [Fact]
    public async Task A_presented_lesson_is_added_found_by_code_updated_and_deleted()
    {
        var s = new LessonScenario(api);
        var admin = api.Admin();
        // The Tag makes the code unique to this test, so the list lookups further down by this
        // code should return this lesson alone.
        var code = $"C{s.Tag}";
        var lesson = new { departmentId = 1, presentedLessonTitle = "New", presentedLessonCode = code, termId = s.TermId, lessonId = s.LessonId, passScore = 12, lessonGroup = 2 };
        var added = await Post(admin, Url + "AddPresentedLesson", lesson);
        var id = added.GetProperty("presentedLessonId").GetInt32();
        Assert.Equal(EBaseMessageStatusCode.Success, Status(added));
        // Posting the identical body a second time must be refused as a duplicate rather than
        // creating a second lesson.
        Assert.Equal(EBaseMessageStatusCode.DuplicatedRecord, Status(await Post(admin, Url + "AddPresentedLesson", lesson)));
        // The code is changed to a fresh one so that the duplicate check cannot fire, and only the
        // unknown term (-1) remains to be reported as RecordNotFound.
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, Url + "AddPresentedLesson", lesson with { presentedLessonCode = $"D{s.Tag}", termId = -1 })));
        var found = Items(await ApiFixture.GetJson(admin, Url + $"GetPresentedLessonList?presentedLessonCode={code}")).Single();
        // passScore is read back as a single, so 12 is compared as 12f; isActive is expected true
        // although the add request never set it.
        Assert.Equal((id, "New", 12f, true), (found.GetProperty("presentedLessonId").GetInt32(), found.GetProperty("presentedLessonTitle").GetString(),
            found.GetProperty("passScore").GetSingle(), found.GetProperty("isActive").GetBoolean()));
        // The information endpoint fills in the department title from departmentId 1, which the
        // seeded data is expected to name "Enterprise".
        Assert.Equal("Enterprise", (await ApiFixture.GetJson(admin, Url + $"GetPresentedLessonInformation?presentedLessonId={id}")).GetProperty("item").GetProperty("departmentTitle").GetString());

        var update = new { presentedLessonId = id, presentedLessonTitle = "Renamed", presentedLessonCode = code, termId = s.TermId, lessonId = s.LessonId, description = "d" };
        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, Url + "UpdatePresentedLesson", update)));
        Assert.Equal("Renamed", Items(await ApiFixture.GetJson(admin, Url + $"GetPresentedLessonList?presentedLessonCode={code}")).Single().GetProperty("presentedLessonTitle").GetString());
        // The code is switched to the scenario's existing "Alpha" lesson code, so the update must
        // be refused as a duplicate.
        Assert.Equal(EBaseMessageStatusCode.DuplicatedRecord, Status(await Post(admin, Url + "UpdatePresentedLesson", update with { presentedLessonCode = $"Alpha {s.Tag}" })));
        // int.MaxValue is used as an id that no row can have.
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, Url + "UpdatePresentedLesson", update with { presentedLessonId = int.MaxValue })));

        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, Url + "DeletePresentedLesson", new { presentedLessonId = id })));
        Assert.Empty(Items(await ApiFixture.GetJson(admin, Url + $"GetPresentedLessonList?presentedLessonCode={code}")));
        // Deleting an already deleted lesson answers RecordNotFound instead of succeeding a second
        // time.
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, Url + "DeletePresentedLesson", new { presentedLessonId = id })));
    }

    [Fact]
    public async Task Several_lessons_are_created_at_once_each_with_its_result()
    {
        var s = new LessonScenario(api);
        var created = await Post(api.Admin(), Url + "CreatePresentedLessons", new
        {
            items = new object[]
            {
                new { presentedLessonTitle = "One", presentedLessonCode = $"E{s.Tag}", termId = s.TermId, lessonId = s.LessonId },
                new { presentedLessonTitle = "Two", presentedLessonCode = $"Alpha {s.Tag}", termId = s.TermId, lessonId = s.LessonId }
            }
        });
        // The batch answers one status per item, in the order the items were sent; the second item
        // reuses the scenario's "Alpha" code and is refused.
        Assert.Equal(new[] { EBaseMessageStatusCode.Success, EBaseMessageStatusCode.DuplicatedRecord }, Items(created).Select(Status));
        // The first item is still stored although the second failed, so one refused item does not
        // undo the others.
        Assert.Single(Items(await ApiFixture.GetJson(api.Admin(), Url + $"GetPresentedLessonList?presentedLessonCode=E{s.Tag}")));
    }

    [Fact]
    public async Task A_user_is_enrolled_once_his_role_changed_listed_and_removed()
    {
        var s = new LessonScenario(api);
        var admin = api.Admin();
        var user = api.CreateUser($"u{s.Tag}");
        // Reused with `with` below so that each case changes exactly one field of an otherwise
        // valid enrolment.
        var enrol = new { presentedLessonId = s.Open, userId = user, roleId = RoleId("Student") };
        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, Url + "AddUserToPresentedLesson", enrol)));
        Assert.Equal(EBaseMessageStatusCode.DuplicatedRecord, Status(await Post(admin, Url + "AddUserToPresentedLesson", enrol)));
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, Url + "AddUserToPresentedLesson", enrol with { userId = int.MaxValue })));
        // An unknown role id 0 is answered with AccessDenied, not RecordNotFound, unlike the
        // unknown user id just above.
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, Status(await Post(admin, Url + "AddUserToPresentedLesson", enrol with { roleId = 0 })));
        // Changing the role is looked up by lesson and user, so the same enrolment body with a new
        // roleId is enough.
        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, Url + "UpdateUserRoleToPresentedLesson", enrol with { roleId = RoleId("Teacher") })));

        var roles = Items(await ApiFixture.GetJson(admin, Url + $"GetPresentedLessonUserRoleList?presentedLessonId={s.Open}")).Single();
        // Only one row is expected: the update replaced the Student role instead of adding a
        // second one; entityType 2 is what the list reports for a presented lesson.
        Assert.Equal((user, $"u{s.Tag}", "Teacher", 2), (roles.GetProperty("userId").GetInt32(), roles.GetProperty("username").GetString(),
            roles.GetProperty("title").GetString(), roles.GetProperty("entityType").GetInt32()));
        var info = Items(await ApiFixture.GetJson(admin, Url + $"GetPresentedLessonUsersInfo?presentedLessonCode=Alpha {s.Tag}")).ToList();
        // The users of the "Alpha" lesson are expected in this order, each with their role title
        // and progress: 40 for the student, 0 for the teacher.
        Assert.Equal(new[] { ($"s{s.Tag}", "Student", 40f), ($"t{s.Tag}", "Teacher", 0f) },
            info.Select(a => (a.GetProperty("username").GetString(), a.GetProperty("title").GetString(), a.GetProperty("progress").GetSingle())));
        // An unknown code comes back as a RecordNotFound status inside the JSON answer, not as an
        // empty list.
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await ApiFixture.GetJson(admin, Url + "GetPresentedLessonUsersInfo?presentedLessonCode=none")));

        Assert.Equal(EBaseMessageStatusCode.Success, Status(await Post(admin, Url + "DeleteUserFromPresentedLesson", new { presentedLessonId = s.Open, userId = user })));
        Assert.Empty(Items(await ApiFixture.GetJson(admin, Url + $"GetPresentedLessonUserRoleList?presentedLessonId={s.Open}")));
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, Url + "DeleteUserFromPresentedLesson", new { presentedLessonId = s.Open, userId = user })));
        // Once the user is removed, changing their role has no enrolment to find.
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, Url + "UpdateUserRoleToPresentedLesson", enrol)));
    }

    [Fact]
    public async Task Users_are_added_by_user_name_to_the_lesson_with_the_code()
    {
        var s = new LessonScenario(api);
        // One known user and one unknown name are sent together, to show that each item is
        // answered on its own.
        var users = new object[] { new { username = $"t{s.Tag}", roleId = RoleId("Teacher") }, new { username = "nobody", roleId = RoleId("Student") } };
        var added = await Post(api.Admin(), Url + "AddUserToPresentedLessons", new { presentedLessonCode = $"Open {s.Tag}", userItems = users });
        // Statuses come back per item in the order sent: the teacher is added and "nobody" is
        // RecordNotFound.
        Assert.Equal(new[] { EBaseMessageStatusCode.Success, EBaseMessageStatusCode.RecordNotFound }, Items(added).Select(Status));
        // Only the teacher ends up on the lesson, so the failed item wrote nothing.
        Assert.Equal(new[] { s.Teacher }, Ids(await ApiFixture.GetJson(api.Admin(), Url + $"GetPresentedLessonUserRoleList?presentedLessonId={s.Open}"), "userId"));
        // An unknown lesson code rejects the whole request with a single status rather than one
        // status per item.
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, Status(await Post(api.Admin(), Url + "AddUserToPresentedLessons", new { presentedLessonCode = "none", userItems = users })));
    }

    [Fact]
    public async Task Management_needs_its_operations_on_the_branch()
    {
        var s = new LessonScenario(api);
        // The scenario's student is signed in; none of the management operations below may be
        // granted to them on the branch.
        var student = api.SignedIn(s.Student, s.StudentName);
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, Status(await Post(student, Url + "AddPresentedLesson", new { presentedLessonTitle = "x", termId = s.TermId, lessonId = s.LessonId })));
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, Status(await Post(student, Url + "DeletePresentedLesson", new { presentedLessonId = s.Current })));
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, Status(await Post(student, Url + "AddUserToPresentedLesson", new { presentedLessonId = s.Open, userId = s.Student, roleId = RoleId("Teacher") })));
        // Read-only management lists are guarded too, not only the calls that change data.
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, Status(await ApiFixture.GetJson(student, Url + $"GetPresentedLessonUserRoleList?presentedLessonId={s.Current}")));
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, Status(await ApiFixture.GetJson(student, Url + $"GetPresentedLessonUsersInfo?presentedLessonCode=Alpha {s.Tag}")));
    }

    [Fact]
    public async Task The_signed_in_users_roles_come_with_their_operations()
    {
        var s = new LessonScenario(api);
        // Rows come one per granted operation, so a single role shows up in several rows.
        var rows = Items(await ApiFixture.GetJson(api.SignedIn(s.Teacher, $"t{s.Tag}"), "/api/UserRole/GetUserRoleList")).ToList();
        // Every row must belong to the teacher's role on the Current presented lesson (entityType
        // 2).
        Assert.All(rows, a => Assert.Equal((s.Current, 2, "Teacher", $"t{s.Tag}"), (a.GetProperty("entityId").GetInt32(), a.GetProperty("entityType").GetInt32(),
            a.GetProperty("title").GetString(), a.GetProperty("username").GetString())));
        var operations = rows.Select(a => a.GetProperty("operationId").GetInt32()).ToList();
        Assert.Contains((int)EOperation.GetLearningPath, operations);
        // The teacher may read the learning path but not add presented lessons, which is a
        // management operation.
        Assert.DoesNotContain((int)EOperation.AddPresentedLesson, operations);
        // Without a sign-in the endpoint answers with the err_Access_Denied message instead of a
        // list.
        Assert.Equal("err_Access_Denied", (await ApiFixture.GetJson(api.Anonymous(), "/api/UserRole/GetUserRoleList")).GetProperty("message").GetString());
    }
}
