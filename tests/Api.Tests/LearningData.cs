using System.Net.Http.Json;
using System.Text.Json;
using Dapper;
using Framework.Enums;

namespace Api.Tests;

/// <summary>
/// Test data of a presented lesson's learning path, and the calls the content and assignment tests make.
/// </summary>
internal static class LearningData
{
    /// <summary>Runs an INSERT and returns the new row's identity.</summary>
    public static int Insert(this ApiFixture api, string sql, object parameters = null)
    {
        using var connection = api.Open();
        return connection.QuerySingle<int>(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int);", parameters);
    }

    /// <summary>A new active presented lesson of branch 1 with one section: their ids.</summary>
    public static (int LessonId, int SectionId) Lesson(this ApiFixture api)
    {
        var lessonId = api.Insert("""
            INSERT INTO LMS.PresentedLesson (LessonGroup, PresentedLessonTitle, TermId, BranchId, LessonId, IsLessonContentVisible, IsGlobal, ConditionType, Source, IsActive, CreateDateTime)
            VALUES (1, 'Lesson', 1, 1, 1, 1, 0, 2, 1, 1, GETDATE())
            """);
        return (lessonId, api.Insert("""
            INSERT INTO LearningPath.Section (SectionTitle, OrderId, IsActive, IsVisible, IsCurrent, PresentedLessonId, CreateDateTime)
            VALUES ('Week 1', 1, 1, 1, 1, @lessonId, GETDATE())
            """, new { lessonId }));
    }

    /// <summary>A section detail of the section; a free one is a sample.</summary>
    public static int SectionDetail(this ApiFixture api, int sectionId, bool free = false) => api.Insert("""
        INSERT INTO LearningPath.SectionDetail (OrderId, SectionId, IsSample, IsActive, CreateDateTime) VALUES (1, @sectionId, @free, 1, GETDATE())
        """, new { sectionId, free });

    /// <summary>A learner of the lesson (Student on it, and on the branch for the widgets): a signed-in client and his id.</summary>
    public static (HttpClient Client, int UserId) Learner(this ApiFixture api, string name, int lessonId, bool onBranch = true)
    {
        var roles = new List<(string, EEntityType, int)> { ("Student", EEntityType.PresentedLesson, lessonId) };
        if (onBranch)
            roles.Add(("Student", EEntityType.Branch, 1));
        var userId = api.CreateUser(name, roles.ToArray());
        return (api.SignedIn(userId, name), userId);
    }

    public static async Task<JsonElement> Post(this HttpClient client, string url, object body) =>
        await (await client.PostAsJsonAsync(url, body)).Content.ReadFromJsonAsync<JsonElement>();

    public static Task<JsonElement> Get(this HttpClient client, string url) => ApiFixture.GetJson(client, url);

    public static EBaseMessageStatusCode Status(this JsonElement response) =>
        (EBaseMessageStatusCode)response.GetProperty("messageResponse").GetProperty("statusCode").GetInt32();

    public static int Count(this ApiFixture api, string sql, object parameters = null)
    {
        using var connection = api.Open();
        return connection.QuerySingle<int>(sql, parameters);
    }

    public static void Execute(this ApiFixture api, string sql, object parameters = null)
    {
        using var connection = api.Open();
        connection.Execute(sql, parameters);
    }
}
