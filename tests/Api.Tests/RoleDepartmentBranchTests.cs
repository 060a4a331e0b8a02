/*
 * Drives the role, department and branch endpoints over HTTP with clients from the shared
 * ApiFixture, and checks replies against the database through Dapper. Post and ApiFixture.GetJson
 * send a request and give back the parsed JSON body. Status and Items take the status code and the
 * item array from that body, and Departments reduces a department listing to its titles. The xUnit
 * collection shares one fixture and database with the other API test classes, so tests here create
 * their own users and rows and otherwise assert only on the seeded branch 1 data.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Dapper;
using Framework.Enums;

namespace Api.Tests;

/// <summary>Roles, departments and branches through the Api.</summary>
[Collection(ApiCollection.Name)]
public class RoleDepartmentBranchTests(ApiFixture api)
{
    /// <summary>
    /// Serializes body as JSON, posts it and parses the reply body into a JsonElement; the HTTP
    /// status is not checked, so outcomes are read from the body's messageResponse.
    /// </summary>
    private static async Task<JsonElement> Post(HttpClient client, string url, object body) =>
        await (await client.PostAsJsonAsync(url, body)).Content.ReadFromJsonAsync<JsonElement>();

    /// <summary>
    /// The API reports its outcome inside the body; tests compare this number with
    /// EBaseMessageStatusCode values cast to int.
    /// </summary>
    private static int Status(JsonElement response) => response.GetProperty("messageResponse").GetProperty("statusCode").GetInt32();

    /// <summary>
    /// GetProperty throws when the reply has no items array, so this is only called on replies
    /// expected to list something.
    /// </summary>
    private static IEnumerable<JsonElement> Items(JsonElement response) => response.GetProperty("items").EnumerateArray();

    /// <summary>
    /// The default empty code sends departmentCode with no value, and the test treats that as the
    /// unfiltered list.
    /// </summary>
    private static async Task<List<string>> Departments(HttpClient client, string code = "") =>
        Items(await ApiFixture.GetJson(client, $"/api/Department/GetDepartmentList?departmentCode={code}"))
            .Select(a => a.GetProperty("title").GetString()).ToList();

    [Fact]
    public async Task Roles_of_the_branch_are_listed()
    {
        var names = Items(await ApiFixture.GetJson(api.Admin(), "/api/Role/GetRoleList")).Select(a => a.GetProperty("name").GetString());
        // Only the first three roles are compared, in this order, so roles that other tests add
        // after the seeded ones don't affect it.
        Assert.Equal(new[] { "Admin", "Teacher", "Student" }, names.Take(3));
    }

    [Fact]
    public async Task Role_operations_are_those_of_the_signed_in_users_roles()
    {
        // The user holds only the Student role on branch 1, so the operation list should come from
        // that one role.
        var student = api.CreateUser("operations-student", ("Student", EEntityType.Branch, 1));
        var items = Items(await ApiFixture.GetJson(api.SignedIn(student, "operations-student"), "/api/Role/GetRoleOperationList")).ToList();
        using var connection = api.Open();
        var studentRole = connection.QuerySingle<int>("SELECT RoleId FROM Membership.Role WHERE Name = 'Student'");
        // The role id is looked up by name because it is not fixed here; every returned row must
        // carry it.
        Assert.All(items, a => Assert.Equal(studentRole, a.GetProperty("roleId").GetInt32()));
        var operations = items.Select(a => a.GetProperty("operationId").GetInt32()).ToList();
        // ManageUserQuestion is granted to Student and GetProductNestedCategoryList is not; the
        // department test below relies on the same split.
        Assert.Contains((int)EOperation.ManageUserQuestion, operations);
        Assert.DoesNotContain((int)EOperation.GetProductNestedCategoryList, operations);
        // An anonymous call is refused, and here the message key is compared rather than a status
        // code.
        Assert.Equal("err_Access_Denied", (await ApiFixture.GetJson(api.Anonymous(), "/api/Role/GetRoleOperationList")).GetProperty("message").GetString());
    }

    [Fact]
    public async Task Departments_are_added_listed_by_code_renamed_and_deleted()
    {
        var admin = api.Admin();
        var id = (await Post(admin, "/api/Department/AddDepartment", new { title = "Physics", code = "1-7" })).GetProperty("id").GetInt32();
        Assert.Contains("Physics", await Departments(admin));
        // Filtering by code 1 yields only Enterprise, so the new department with code 1-7 is not
        // matched by a code it merely starts with.
        Assert.Equal(new[] { "Enterprise" }, await Departments(admin, "1"));

        await Post(admin, "/api/Department/UpdateDepartment", new { departmentId = id, title = "Physics and Astronomy" });
        // Listing by the exact code 1-7 shows the new title, so the update changed the title and
        // kept the code.
        Assert.Equal(new[] { "Physics and Astronomy" }, await Departments(admin, "1-7"));
        Assert.True((await Post(admin, "/api/Department/DeleteDepartment", new { departmentId = id })).GetProperty("messageResponse").GetProperty("success").GetBoolean());
        Assert.Empty(await Departments(admin, "1-7"));
        // Once the record is deleted, both the update and a second delete of the same id answer
        // RecordNotFound rather than succeeding.
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, "/api/Department/UpdateDepartment", new { departmentId = id, title = "Gone" })));
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, Status(await Post(admin, "/api/Department/DeleteDepartment", new { departmentId = id })));
    }

    [Fact]
    public async Task Departments_are_refused_to_users_without_the_operation()
    {
        var student = api.CreateUser("department-student", ("Student", EEntityType.Branch, 1));
        var client = api.SignedIn(student, "department-student");
        // A Student has no department operation, so add, delete and list are all refused.
        var refused = await Post(client, "/api/Department/AddDepartment", new { title = "Refused", code = "r" });
        Assert.Equal((int)EBaseMessageStatusCode.AccessDenied, Status(refused));
        Assert.Equal((int)EBaseMessageStatusCode.AccessDenied, Status(await Post(client, "/api/Department/DeleteDepartment", new { departmentId = 1 })));
        var listRefused = await ApiFixture.GetJson(client, "/api/Department/GetDepartmentList");
        Assert.Equal((int)EBaseMessageStatusCode.AccessDenied, Status(listRefused));
        using var connection = api.Open();
        // The Reader role on branch 1 is given only GetProductNestedCategoryList, which the next
        // two asserts show is enough to list departments but not to delete one.
        connection.Execute("""
            INSERT INTO Membership.Role (Name, Description, BranchId, IsTeacher, IsStudent, CreateDateTime) VALUES (N'Reader', N'Reader', 1, 0, 0, GETDATE());
            INSERT INTO Membership.RoleOperation (RoleId, OperationId) SELECT RoleId, @operation FROM Membership.Role WHERE Name = N'Reader';
            """, new { operation = (int)EOperation.GetProductNestedCategoryList });
        var reader = api.SignedIn(api.CreateUser("department-reader", ("Reader", EEntityType.Branch, 1)), "department-reader");
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await ApiFixture.GetJson(reader, "/api/Department/GetDepartmentList")));
        Assert.Equal((int)EBaseMessageStatusCode.AccessDenied, Status(await Post(reader, "/api/Department/DeleteDepartment", new { departmentId = 1 })));
        // The refused add created no row, and the refused deletes left the seeded department 1 in
        // place.
        Assert.Equal(0, connection.QuerySingle<int>("SELECT COUNT(*) FROM Department.Department WHERE Title = 'Refused'"));
        Assert.Equal(1, connection.QuerySingle<int>("SELECT COUNT(*) FROM Department.Department WHERE DepartmentId = 1"));
    }

    [Fact]
    public async Task Branch_id_comes_from_the_urls_symbol_and_is_kept_in_a_cookie()
    {
        var client = api.Anonymous();
        var found = await client.GetAsync("/api/Branch/GetBranchId?url=HTTP://127.0.0.1:3000/login");
        Assert.Equal(1, (await found.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("branchId").GetInt32());
        // The branch id is also set as a cookie whose value part is BranchId=1, followed by its
        // attributes.
        Assert.Contains(found.Headers.GetValues("Set-Cookie"), a => a.StartsWith("BranchId=1;"));
        // An unknown host and a missing url parameter both reply with branchId 0 and
        // RecordNotFound.
        foreach (var url in new[] { "?url=http://elsewhere/", "" })
        {
            var missing = await ApiFixture.GetJson(client, "/api/Branch/GetBranchId" + url);
            Assert.Equal((0, (int)EBaseMessageStatusCode.RecordNotFound), (missing.GetProperty("branchId").GetInt32(), Status(missing)));
        }
    }

    [Fact]
    public async Task Branches_are_listed()
    {
        var branch = Items(await ApiFixture.GetJson(api.Admin(), "/api/Branch/GetBranchList")).First();
        Assert.Equal(("Enterprise", "127.0.0.1"), (branch.GetProperty("branchTitle").GetString(), branch.GetProperty("symbol").GetString()));
    }
}
