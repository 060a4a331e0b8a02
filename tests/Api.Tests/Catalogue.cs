/*
 * Writes test rows straight into the Welrinix database through the fixture's connection, so tests
 * can set up terms, lessons, presented lessons, offerings and scores without going through the
 * Api. PresentedLesson returns the ids that TakeCourse and Score take next, Enrolled checks the
 * rows an enrolment leaves, and Item picks one row out of a JSON list answer.
 */
using System.Text.Json;
using Dapper;

namespace Api.Tests;

/// <summary>
/// Test data of the enrolment, catalogue and payment tests, written straight to the database.
/// </summary>
internal static class Catalogue
{
    /// <summary>
    /// Twelve hex characters of a new Guid, used as title and code so each call's rows differ from
    /// the rows other tests left in the shared database.
    /// </summary>
    public static string Code() => Guid.NewGuid().ToString("N")[..12];

    /// <summary>
    /// A presented lesson in branch 1 and department 1, of a new lesson (2 units), in the given term or a new one open
    /// to its students.
    /// </summary>
    public static (int TermId, int LessonId, int PresentedLessonId) PresentedLesson(ApiFixture api, int termId = 0, float passScore = 10)
    {
        using var connection = api.Open();
        var code = Code();
        // A termId of 0 means no term was given: a new term is inserted with download and view
        // open to students, and its id replaces the 0 in the returned tuple.
        if (termId == 0)
            termId = connection.QuerySingle<int>("""
                INSERT INTO LMS.Term (TermTitle, TermCode, BranchId, IsGlobal, IsAbledToDownloadForStudent, IsAbledToViewForStudent, ScoreOutOfTwenty, ResourceId, CreateDateTime)
                VALUES (@code, @code, 1, 0, 1, 1, 0, @resourceId, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int);
                """, new { code, resourceId = Guid.NewGuid() });
        // A new lesson is made on every call, even when the term is shared, so two presented
        // lessons in one term never share a lesson.
        var lessonId = connection.QuerySingle<int>("""
            INSERT INTO LMS.Lesson (Lessontitle, LessonCode, UnitCount, BranchId, IsGlobal, Source, CreateDateTime)
            VALUES (@code, @code, 2, 1, 0, 0, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int);
            """, new { code });
        var presentedLessonId = connection.QuerySingle<int>("""
            INSERT INTO LMS.PresentedLesson (PresentedLessonTitle, LessonGroup, PassScore, TermId, BranchId, LessonId, IsLessonContentVisible, IsGlobal, ConditionType, Source, IsActive, CreateDateTime)
            VALUES (@title, 1, @passScore, @termId, 1, @lessonId, 1, 0, 1, 0, 1, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int);
            """, new { title = "Lesson " + code, passScore, termId, lessonId });
        connection.Execute("INSERT INTO Department.PresentedLessonDepartment (DepartmentId, PresentedLessonId) VALUES (1, @presentedLessonId)", new { presentedLessonId });
        return (termId, lessonId, presentedLessonId);
    }

    /// <summary>
    /// An active offering of the presented lesson that gives the Student role.
    /// </summary>
    public static int TakeCourse(ApiFixture api, int presentedLessonId, float? price = null, int? capacity = null)
    {
        using var connection = api.Open();
        // The Student role of branch 1 is looked up inside the INSERT ... SELECT; a null price or
        // capacity is stored as NULL.
        return connection.QuerySingle<int>("""
            INSERT INTO LMS.TakeCourse (Title, Capacity, Price, IsActive, PresentedLessonId, RoleId, CreateDateTime)
            SELECT 'Offering', @capacity, @price, 1, @presentedLessonId, RoleId, GETDATE() FROM Membership.Role WHERE Name = 'Student' AND BranchId = 1;
            SELECT CAST(SCOPE_IDENTITY() AS int);
            """, new { capacity, price, presentedLessonId });
    }

    /// <summary>
    /// Stores the user's score on the presented lesson with creator user 1; FinalScore stays NULL
    /// unless given.
    /// </summary>
    public static void Score(ApiFixture api, int presentedLessonId, int userId, float score, float? finalScore = null)
    {
        using var connection = api.Open();
        connection.Execute("""
            INSERT INTO LMS.PresentedLessonScore (Score, FinalScore, PresentedLessonId, UserId, CreatorUserId, CreateDateTime)
            VALUES (@score, @finalScore, @presentedLessonId, @userId, 1, GETDATE())
            """, new { score, finalScore, presentedLessonId, userId });
    }

    /// <summary>
    /// Whether the user has taken the offering: its UserTakeCourse row and the offering's role on its presented lesson.
    /// </summary>
    public static bool Enrolled(ApiFixture api, int userId, int takeCourseId)
    {
        using var connection = api.Open();
        // The two counts are multiplied, so the result is above zero only when both rows exist: 1
        // × 0 gives 0, which is false.
        return connection.QuerySingle<int>("""
            SELECT (SELECT COUNT(*) FROM LMS.UserTakeCourse WHERE UserId = @userId AND TakeCourseId = @takeCourseId)
                * (SELECT COUNT(*) FROM Membership.UserRole ur JOIN LMS.TakeCourse t ON t.PresentedLessonId = ur.EntityId AND t.RoleId = ur.RoleId
                   WHERE ur.UserId = @userId AND ur.EntityType = 2 AND t.TakeCourseId = @takeCourseId)
            """, new { userId, takeCourseId }) > 0;
    }

    /// <summary>
    /// Returns the items element whose named property equals id, or a default JsonElement when none
    /// matches; SingleOrDefault throws if two match.
    /// </summary>
    public static JsonElement Item(JsonElement response, string name, int id) =>
        response.GetProperty("items").EnumerateArray().SingleOrDefault(a => a.GetProperty(name).GetInt32() == id);
}
