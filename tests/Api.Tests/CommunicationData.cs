using System.Net.Http.Json;
using System.Text.Json;
using Dapper;
using Framework.Enums;

namespace Api.Tests;

/// <summary>
/// What the forum, question, announcement, message and notification tests share: users of branch 1 (and of a
/// presented lesson), a presented lesson with a forum and topics, and the calls' JSON.
/// </summary>
internal static class CommunicationData
{
    /// <summary>A new user with the role on branch 1 (and on the lesson when given), and a client signed in as him.</summary>
    public static (int Id, HttpClient Client) User(ApiFixture api, string role, int? lessonId = null)
    {
        var name = $"{role}-{Guid.NewGuid():N}";
        var roles = new List<(string, EEntityType, int)> { (role, EEntityType.Branch, 1) };
        if (lessonId != null)
            roles.Add((role, EEntityType.PresentedLesson, lessonId.Value));
        var id = api.CreateUser(name, roles.ToArray());
        return (id, api.SignedIn(id, name));
    }

    /// <summary>An active presented lesson of branch 1 with its forum.</summary>
    public static (int LessonId, int ForumId) Lesson(ApiFixture api)
    {
        using var connection = api.Open();
        var lessonId = connection.QuerySingle<int>("""
            INSERT INTO LMS.PresentedLesson (PresentedLessonTitle, TermId, BranchId, LessonId, IsLessonContentVisible, IsGlobal, ConditionType, Source, IsActive, CreateDateTime)
            VALUES ('Forum lesson', 1, 1, 1, 1, 0, 1, 1, 1, GETDATE());
            SELECT CAST(SCOPE_IDENTITY() AS int);
            """);
        var forumId = connection.QuerySingle<int>("""
            INSERT INTO Forum.Forum (Title, EntityType, EntityId, CreateDateTime) VALUES ('Forum', 2, @lessonId, GETDATE());
            SELECT CAST(SCOPE_IDENTITY() AS int);
            """, new { lessonId });
        return (lessonId, forumId);
    }

    /// <summary>A topic of the forum, begun ten days ago and ending in the days given (negative: ended), in a section.</summary>
    public static int Topic(ApiFixture api, int forumId, string title, int endInDays)
    {
        using var connection = api.Open();
        return connection.QuerySingle<int>("""
            INSERT INTO Forum.Topic (ForumId, Title, StartDate, EndDate, CreateDateTime) VALUES (@forumId, @title, @start, @end, GETDATE());
            DECLARE @topicId int = SCOPE_IDENTITY();
            INSERT INTO LearningPath.SectionDetailTopic (SectionDetailId, TopicId) VALUES (1, @topicId);
            SELECT @topicId;
            """, new { forumId, title, start = DateTime.Now.AddDays(-10), end = DateTime.Now.AddDays(endInDays) });
    }

    public static async Task<JsonElement> Post(HttpClient client, string url, object body) =>
        await (await client.PostAsJsonAsync(url, body)).Content.ReadFromJsonAsync<JsonElement>();

    public static int Status(JsonElement response) => response.GetProperty("messageResponse").GetProperty("statusCode").GetInt32();

    public static IEnumerable<JsonElement> Items(JsonElement response, string name = "items") => response.GetProperty(name).EnumerateArray();
}
