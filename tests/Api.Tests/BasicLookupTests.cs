/*
 * Drives the Title/Code lookups of api/{Lookup} with an admin client. Course types are created,
 * listed in pages with sorting, updated and deleted. Every other lookup is seeded straight into
 * its Basic table and must list only branch 1's rows, in id order. A row of branch 2 can be
 * neither updated nor deleted through the Api.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Dapper;
using Framework.Enums;

namespace Api.Tests;

/// <summary>The nine Title/Code lookups of api/{Lookup}/..., listed to anyone and changed by a signed-in user, on the request's branch (1).</summary>
[Collection(ApiCollection.Name)]
public class BasicLookupTests(ApiFixture api)
{
    /// <summary>
    /// One admin client for every call, except the anonymous create that checks access.
    /// </summary>
    private readonly HttpClient _client = api.Admin();

    private async Task<JsonElement> Post(string url, object body) =>
        await (await _client.PostAsJsonAsync(url, body)).Content.ReadFromJsonAsync<JsonElement>();

    /// <summary>
    /// The status code the Api puts under messageResponse, compared below with the int value of
    /// EBaseMessageStatusCode.
    /// </summary>
    private static int Status(JsonElement response) => response.GetProperty("messageResponse").GetProperty("statusCode").GetInt32();

    /// <summary>
    /// Posts the paging body to Fetch{lookup}List and returns the titles in the order received.
    /// </summary>
    private async Task<List<string>> Titles(string lookup, object collectionHelper) =>
        (await Post($"/api/{lookup}/Fetch{lookup}List", collectionHelper)).GetProperty("items").EnumerateArray()
        .Select(a => a.GetProperty("title").GetString()).ToList();

    [Fact]
    public async Task Course_types_are_created_listed_in_pages_updated_and_deleted()
    {
        var anyone = await (await api.Anonymous().PostAsJsonAsync("/api/CourseType/CreateCourseType", new { title = "Anyone", code = "x" })).Content.ReadFromJsonAsync<JsonElement>();
        // An anonymous client is refused by message, before any row is written.
        Assert.Equal("err_Access_Denied", anyone.GetProperty("message").GetString());
        var beta = (await Post("/api/CourseType/CreateCourseType", new { title = "Beta", code = "b" })).GetProperty("id").GetInt32();
        var alpha = (await Post("/api/CourseType/CreateCourseType", new { title = "Alpha", code = "a" })).GetProperty("id").GetInt32();
        // Without a sort the list keeps creation order: Beta before Alpha.
        Assert.Equal(new[] { "Beta", "Alpha" }, await Titles("CourseType", new { pageNumber = 1, pageSize = 10 }));
        // Sorted by title ascending, the rows are Alpha, Beta. The second page of size one holds
        // Beta, and its totalCount of 2 counts every row, not just the page.
        var byTitle = new { pageNumber = 2, pageSize = 1, sort = new { columnName = "Title", sortType = ESortType.ASC } };
        var page = (await Post("/api/CourseType/FetchCourseTypeList", byTitle)).GetProperty("items")[0];
        Assert.Equal((beta, 2), (page.GetProperty("courseTypeId").GetInt32(), page.GetProperty("totalCount").GetInt32()));

        // Renaming Alpha to Gamma keeps its place after Beta, since the list is not sorted by
        // title.
        var updated = await Post("/api/CourseType/UpdateCourseType", new { courseTypeId = alpha, title = "Gamma", code = "g" });
        Assert.True(updated.GetProperty("messageResponse").GetProperty("success").GetBoolean());
        Assert.Equal(new[] { "Beta", "Gamma" }, await Titles("CourseType", new { pageNumber = 1, pageSize = 10 }));
        await Post("/api/CourseType/DeleteCourseType", new { courseTypeId = beta });
        Assert.Equal(new[] { "Gamma" }, await Titles("CourseType", new { pageNumber = 1, pageSize = 10 }));
    }

    [Theory]
    [InlineData("CourseEssence")]
    [InlineData("CourseRequestReason")]
    [InlineData("EducationMethod")]
    [InlineData("EducationType")]
    [InlineData("EducationalCertificate")]
    [InlineData("EducationalField")]
    [InlineData("EmployeeType")]
    [InlineData("UnnecessaryCourseReason")]
    public async Task A_lookups_list_holds_the_branchs_rows_by_id(string lookup)
    {
        // Seeds two rows on branch 1 and one on branch 2. Z is inserted before Y, so the expected
        // Z, Y order shows the list goes by id, not by title, and the X row must be left out.
        using (var connection = api.Open())
            connection.Execute($"""
                INSERT INTO Basic.{lookup} (Title, Code, BranchId, CreateDateTime) VALUES ('Z {lookup}', 'z', 1, GETDATE()),
                    ('Y {lookup}', 'y', 1, GETDATE()), ('X {lookup}', 'x', 2, GETDATE())
                """);
        Assert.Equal(new[] { $"Z {lookup}", $"Y {lookup}" }, await Titles(lookup, new { pageNumber = 1, pageSize = 10 }));
    }

    [Fact]
    public async Task A_row_the_branch_does_not_hold_is_not_found()
    {
        int other;
        // A row of branch 2, whose id is read back with SCOPE_IDENTITY in the same batch.
        using (var connection = api.Open())
            other = connection.QuerySingle<int>("""
                INSERT INTO Basic.EmployeeType (Title, Code, BranchId, CreateDateTime) VALUES ('Other branch', 'o', 2, GETDATE());
                SELECT CAST(SCOPE_IDENTITY() AS int);
                """);
        // Updating or deleting another branch's row answers RecordNotFound, the same as deleting
        // an id that doesn't exist.
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound,
            Status(await Post("/api/EmployeeType/UpdateEmployeeType", new { employeeTypeId = other, title = "Mine" })));
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound,
            Status(await Post("/api/EmployeeType/DeleteEmployeeType", new { employeeTypeId = other })));
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound,
            Status(await Post("/api/EmployeeType/DeleteEmployeeType", new { employeeTypeId = 987654 })));
        // The other branch's row keeps its title, so the refused update wrote nothing.
        using (var connection = api.Open())
            Assert.Equal("Other branch", connection.QuerySingle<string>("SELECT Title FROM Basic.EmployeeType WHERE EmployeeTypeId = @other", new { other }));
    }
}
