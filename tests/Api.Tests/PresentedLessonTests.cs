/*
 * Builds a self-contained set of lessons for each test and checks PresentedLessonController's
 * learner views against it. LessonScenario's constructor inserts straight into the database a
 * term, a lesson, four presented lessons and their roles, take courses, a category, progress,
 * scores, points and a four-step learning path, then exposes the ids. Each test signs in the
 * student, the teacher or an anonymous client and compares the replies with those rows. Titles and
 * codes carry an eight-character Tag, so searches hit only this scenario's rows in the shared
 * database.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Dapper;
using Framework.Enums;

namespace Api.Tests;

/// <summary>
/// Lessons a test makes: a student enrolled in two current lessons (Current, with a learning path, scores and a
/// live class; Other) and a past one, a teacher of Current, and Open, which he is not enrolled in and which has an
/// open take course (as Current has).
/// </summary>
public sealed class LessonScenario
{
    public LessonScenario(ApiFixture api)
    {
        // One connection serves every insert of the scenario.
        using var c = api.Open();
        // Runs an INSERT and reads back, in the same batch, the identity it created; QuerySingle
        // throws unless exactly one row comes back.
        int Id(string sql, object parameters = null) => c.QuerySingle<int>(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int);", parameters);
        // Tag is already set here, because auto-property initializers run before the constructor
        // body.
        TermId = Id("""
            INSERT INTO LMS.Term (TermTitle, TermCode, BranchId, IsGlobal, IsAbledToDownloadForStudent, IsAbledToViewForStudent, ScoreOutOfTwenty, ResourceId, CreateDateTime)
            VALUES (@Tag, @Tag, 1, 0, 0, 0, 0, @Guid, GETDATE())
            """, new { Tag, Guid = Guid.NewGuid() });
        LessonId = Id("INSERT INTO LMS.Lesson (Lessontitle, LessonCode, BranchId, IsGlobal, Source, CreateDateTime) VALUES (@Tag, @Tag, 1, 0, 1, GETDATE())", new { Tag });
        // EndDate is endInDays from now: 30 keeps a lesson current, and -3 makes it past.
        int Presented(string title, int endInDays) => Id("""
            INSERT INTO LMS.PresentedLesson (LessonGroup, PresentedLessonTitle, PresentedLessonCode, TermId, BranchId, LessonId, IsLessonContentVisible, IsGlobal,
                ConditionType, Source, IsActive, ImageName, Description, EndDate, CreateDateTime)
            VALUES (1, @title, @title, @TermId, 1, @LessonId, 1, 0, 2, 1, 1, 'a.png', 'About it', DATEADD(day, @endInDays, GETDATE()), GETDATE())
            """, new { title, endInDays, TermId, LessonId });
        // Inserted in this order, so the ids rise Current < Other < Past < Open, which the
        // obtainable-list test relies on.
        Current = Presented($"Alpha {Tag}", 30);
        Other = Presented($"Beta {Tag}", 30);
        Past = Presented($"Old {Tag}", -3);
        Open = Presented($"Open {Tag}", 30);
        StudentName = $"s{Tag}";
        // The student is on Current, Other and Past but not on Open. He also holds Student on
        // branch 1, which the access test shows opens no lesson by itself.
        Student = api.CreateUser(StudentName, ("Student", EEntityType.Branch, 1), ("Student", EEntityType.PresentedLesson, Current),
            ("Student", EEntityType.PresentedLesson, Other), ("Student", EEntityType.PresentedLesson, Past));
        // The teacher's only role is on Current.
        Teacher = api.CreateUser($"t{Tag}", ("Teacher", EEntityType.PresentedLesson, Current));
        var p = new { Current, Open, Student, Tag };
        // Department 1 is tied to Current only. Open and Current each get a take course priced 100
        // (120 shown), and the Tag-titled category goes to Open. Progress 40, score 15 with final
        // 16, and 7 points are the student's on Current, and Current gets the one section, "Week
        // 1".
        c.Execute("""
            INSERT INTO Department.PresentedLessonDepartment (DepartmentId, PresentedLessonId) VALUES (1, @Current);
            INSERT INTO LMS.TakeCourse (Title, Capacity, Price, IsActive, PresentedLessonId, RoleId, PriceToShow, CreateDateTime)
            VALUES ('Normal', 10, 100, 1, @Open, 3, 120, GETDATE()), ('Normal', 10, 100, 1, @Current, 3, 120, GETDATE());
            INSERT INTO LMS.Category (Title, OrderId, BranchId, CreateDateTime) VALUES (@Tag, 1, 1, GETDATE());
            INSERT INTO LMS.PresentedLessonCategory (CategoryId, PresentedLessonId) SELECT CategoryId, @Open FROM LMS.Category WHERE Title = @Tag;
            INSERT INTO LMS.PresentedLessonProgress (Progress, PresentedLessonId, UserId, CreateDateTime) VALUES (40, @Current, @Student, GETDATE());
            INSERT INTO LMS.PresentedLessonScore (Score, PresentedLessonId, UserId, CreatorUserId, FinalScore, CreateDateTime) VALUES (15, @Current, @Student, 1, 16, GETDATE());
            INSERT INTO LMS.PresentedLessonPoint (Point, PresentedLessonId, UserId, CreateDateTime) VALUES (7, @Current, @Student, GETDATE());
            INSERT INTO LearningPath.Section (SectionTitle, OrderId, IsActive, IsVisible, IsCurrent, PresentedLessonId, CreateDateTime) VALUES ('Week 1', 1, 1, 1, 1, @Current, GETDATE());
            """, p);
        // Only Current has a section, so exactly one row comes back.
        var section = c.QuerySingle<int>("SELECT SectionId FROM LearningPath.Section WHERE PresentedLessonId = @Current", p);
        // A step of the path in the section; its place is fixed by OrderId, not by insertion
        // order.
        int Detail(int order, int isSample, int isActive) => Id("""
            INSERT INTO LearningPath.SectionDetail (OrderId, SectionId, IsSample, IsActive, CompletionPoint, Description, CreateDateTime)
            VALUES (@order, @section, @isSample, @isActive, 5, 'step', GETDATE())
            """, new { order, section, isSample, isActive });
        // An exam on Current (EntityType 2 with EntityId Current), running from yesterday to two
        // days ahead and worth 10.
        var exam = Id("""
            INSERT INTO Exam.Exam (Title, EntityId, EntityType, Score, ExamDisplayType, IsRandomQuestionDisplay, IsRandomAnswerDisplay, IsAutoExam, StartDate, EndDate, CreateDateTime)
            VALUES (@Tag, @Current, 2, 10, 1, 0, 0, 0, DATEADD(day, -1, GETDATE()), DATEADD(day, 2, GETDATE()), GETDATE())
            """, p);
        // A practice on Current worth 5 and open for 20 days; its title is Tag as well.
        var practice = Id("""
            INSERT INTO Practice.Practice (Title, Score, StartDate, EndDate, AnswerViewType, PresentedLessonId, UserId, IsPossibleToAttachFileToAnswer, CreateDateTime)
            VALUES (@Tag, 5, GETDATE(), DATEADD(day, 20, GETDATE()), 1, @Current, 1, 0, GETDATE())
            """, p);
        var room = Id("INSERT INTO Skyroom.Skyroom (Title, Url, IsAllowedToGuestLogin, IsOPLoginFirst, EntityId, EntityType, CreateDateTime) VALUES ('Room', 'r', 0, 0, @Current, 2, GETDATE())", p);
        // The live-class step, order 3 and inactive, is created first, when this anonymous object
        // is built.
        var live = new { Detail = Detail(3, 0, 0), room, Student };
        // A session that began an hour ago and lasts 60.
        var session = Id("INSERT INTO Skyroom.SectionDetailSkyroomSession (StartDate, Duration, Title, SectionDetailId, SkyroomId, CreateDateTime) VALUES (DATEADD(hour, -1, GETDATE()), 60, 'Live', @Detail, @room, GETDATE())", live);
        // The parameter object's members are evaluated in order, so steps 1 (exam, sample,
        // active), 2 (practice) and 4 (content) are created before the batch runs. The student has
        // status 3 and score 8 on the exam and status 2 on the live session. The content's title
        // is "Reading " plus Tag, and it is public from yesterday.
        c.Execute("""
            INSERT INTO LearningPath.SectionDetailExam (SectionDetailId, ExamId) VALUES (@ExamDetail, @exam);
            INSERT INTO LearningPath.SectionDetailPractice (SectionDetailId, PracticeId) VALUES (@PracticeDetail, @practice);
            INSERT INTO Attachment.Content (SectionDetailId, Title, IsPublic, StartDate, CreateDateTime) VALUES (@ContentDetail, @Title, 1, DATEADD(day, -1, GETDATE()), GETDATE());
            INSERT INTO Exam.ExamActivityStatus (ExamId, UserId, Status, IsViewed, CreateDateTime) VALUES (@exam, @Student, 3, 1, GETDATE());
            INSERT INTO Exam.ExamScore (ExamId, UserId, Score, Iteration, IsAutomatic, CreateDateTime) VALUES (@exam, @Student, 8, 1, 1, GETDATE());
            INSERT INTO Skyroom.SectionDetailSkyroomActivityStatus (SectionDetailSkyroomSessionId, UserId, Status, IsViewed, CreateDateTime) VALUES (@session, @Student, 2, 1, GETDATE());
            """, new { ExamDetail = Detail(1, 1, 1), exam, PracticeDetail = Detail(2, 0, 1), practice, ContentDetail = Detail(4, 0, 1), Title = $"Reading {Tag}", Student, session });
    }

    /// <summary>
    /// Eight hex characters of a new Guid, set for each scenario.
    /// </summary>
    public string Tag { get; } = Guid.NewGuid().ToString("N")[..8];
    public int TermId { get; }
    public int LessonId { get; }
    public int Current { get; }
    public int Other { get; }
    public int Past { get; }
    public int Open { get; }
    public int Student { get; }
    public string StudentName { get; }
    public int Teacher { get; }

    public static IEnumerable<JsonElement> Items(JsonElement response) => response.GetProperty("items").EnumerateArray();

    /// <summary>
    /// Reads one int field of each item, presentedLessonId unless another name is given, to compare
    /// with the scenario's ids.
    /// </summary>
    public static int[] Ids(JsonElement response, string name = "presentedLessonId") =>
        Items(response).Select(a => a.GetProperty(name).GetInt32()).ToArray();

    /// <summary>
    /// Maps the envelope's status code to the enum, so failed assertions print its name.
    /// </summary>
    public static EBaseMessageStatusCode Status(JsonElement response) =>
        (EBaseMessageStatusCode)response.GetProperty("messageResponse").GetProperty("statusCode").GetInt32();

    /// <summary>
    /// Posts JSON and reads the reply as JSON whatever the HTTP status is.
    /// </summary>
    public static async Task<JsonElement> Post(HttpClient client, string url, object body) =>
        await (await client.PostAsJsonAsync(url, body)).Content.ReadFromJsonAsync<JsonElement>();
}

/// <summary>The learner's views of PresentedLessonController, for a student of the lessons a test makes.</summary>
[Collection(ApiCollection.Name)]
public class PresentedLessonTests(ApiFixture api)
{
    private const string Url = "/api/PresentedLesson/";

    [Fact]
    public async Task Current_and_past_lists_are_paged_and_searched_and_the_widget_shows_the_current()
    {
        var s = new LessonScenario(api);
        var student = api.SignedIn(s.Student, s.StudentName);
        // Current and Other are listed; Past has ended, and the student is not on Open.
        var current = await ApiFixture.GetJson(student, Url + "GetCurrentPresentedLessonList?pageNumber=1");
        // Order sorts the ids, so the listing order is not asserted.
        Assert.Equal(new[] { s.Current, s.Other }, LessonScenario.Ids(current).Order());
        var alpha = LessonScenario.Items(current).Single(a => a.GetProperty("presentedLessonId").GetInt32() == s.Current);
        // The image is the stored 'a.png' under the branch's png path, progress is the 40 from
        // PresentedLessonProgress, and totalCount counts the two current lessons.
        Assert.Equal(("http://127.0.0.1:5020/Branch-1/png/a.png", 40f, 2, $"t{s.Tag} Test"), (alpha.GetProperty("imageName").GetString(),
            alpha.GetProperty("progress").GetSingle(), alpha.GetProperty("totalCount").GetInt32(), alpha.GetProperty("teacherUserNameList")[0].GetString()));
        // The search matches the lesson title here and the teacher's user name on the next line.
        Assert.Equal(new[] { s.Current }, LessonScenario.Ids(await ApiFixture.GetJson(student, Url + $"GetCurrentPresentedLessonList?pageNumber=1&search=Alpha {s.Tag}")));
        Assert.Equal(new[] { s.Current }, LessonScenario.Ids(await ApiFixture.GetJson(student, Url + $"GetCurrentPresentedLessonList?pageNumber=1&search=t{s.Tag}")));
        // Both lessons fit on page 1, so page 2 is empty.
        Assert.Empty(LessonScenario.Ids(await ApiFixture.GetJson(student, Url + "GetCurrentPresentedLessonList?pageNumber=2")));

        Assert.Equal(new[] { s.Past }, LessonScenario.Ids(await ApiFixture.GetJson(student, Url + "GetPastPresentedLessonList?pageNumber=1")));
        // "Alpha" is Current's title, so it matches nothing in the past list.
        Assert.Empty(LessonScenario.Ids(await ApiFixture.GetJson(student, Url + "GetPastPresentedLessonList?pageNumber=1&search=Alpha")));
        Assert.Equal(new[] { s.Current, s.Other }, LessonScenario.Ids(await ApiFixture.GetJson(student, Url + "GetPresentedLessonWidget")).Order());
    }

    [Fact]
    public async Task A_lessons_information_teachers_path_workbook_progress_and_presence()
    {
        var s = new LessonScenario(api);
        var student = api.SignedIn(s.Student, s.StudentName);
        // A client with no signed-in user.
        var anonymous = api.Anonymous();
        // The information is open to anonymous clients. The term title is Tag, and the department
        // is department 1, tied to Current in the scenario.
        var information = (await ApiFixture.GetJson(anonymous, Url + $"GetPresentedLessonInformation?presentedLessonId={s.Current}")).GetProperty("item");
        Assert.Equal(($"Alpha {s.Tag}", s.Tag, "Enterprise", "http://127.0.0.1:5020/Branch-1/png/a.png"), (information.GetProperty("title").GetString(),
            information.GetProperty("termTitle").GetString(), information.GetProperty("departmentTitle").GetString(), information.GetProperty("image").GetString()));
        var minimal = (await ApiFixture.GetJson(student, Url + $"GetPresentedLessonMinimalDetail?presentedLessonId={s.Current}")).GetProperty("item");
        Assert.Equal(($"Alpha {s.Tag}", 40f), (minimal.GetProperty("title").GetString(), minimal.GetProperty("progress").GetSingle()));
        // Teachers are listed by userId: the scenario's one teacher.
        Assert.Equal(new[] { s.Teacher }, LessonScenario.Ids(await ApiFixture.GetJson(anonymous, Url + $"GetPresentedLessonTeacher?presentedLessonId={s.Current}"), "userId"));

        // exam (completed), practice, inactive live class, content (after the practice: sequential lesson)
        var path = LessonScenario.Items(await ApiFixture.GetJson(student, Url + $"GetLearningPath?presentedLessonId={s.Current}")).ToList();
        // Types 15, 10, 30 and 23 are the exam, practice, live class and content, in OrderId
        // order. The exam shows the student's status 3, and the live class shows session status 2
        // but is not allowed. The content after the unfinished practice is not allowed either. A
        // null status is read as 0.
        Assert.Equal(new[] { (15, true, 3), (10, true, 0), (30, false, 2), (23, false, 0) },
            path.Select(a => (a.GetProperty("entityType").GetInt32(), a.GetProperty("allowed").GetBoolean(), a.GetProperty("status").ValueKind == JsonValueKind.Null ? 0 : a.GetProperty("status").GetInt32())));
        // The sidebar drops the inactive live class.
        Assert.Equal(new[] { 15, 10, 23 }, LessonScenario.Items(await ApiFixture.GetJson(student, Url + $"GetSideBarLearningPath?presentedLessonId={s.Current}")).Select(a => a.GetProperty("entityType").GetInt32()));
        var syllabus = LessonScenario.Items(await ApiFixture.GetJson(anonymous, Url + $"GetTakeCourseLearningPath?presentedLessonId={s.Current}"));
        // Only step 1 was inserted with IsSample, and only it is free.
        Assert.Equal(new[] { true, false, false, false }, syllabus.Select(a => a.GetProperty("isFree").GetBoolean()));

        var workbook = LessonScenario.Items(await ApiFixture.GetJson(student, Url + $"GetPresentedLessonWorkbook?presentedLessonId={s.Current}")).ToList();
        // The exam shows the student's score of 8; the practice has none, which is read as 0.
        Assert.Equal(new[] { (15, 8f), (10, 0f) }, workbook.Select(a => (a.GetProperty("entityType").GetInt32(),
            a.GetProperty("gotScore").ValueKind == JsonValueKind.Null ? 0 : a.GetProperty("gotScore").GetSingle())));
        // The final score of 16 from PresentedLessonScore is carried on the workbook rows.
        Assert.Equal(16f, workbook[0].GetProperty("presentedLessonFinalScore").GetSingle());

        var progress = await ApiFixture.GetJson(student, Url + $"GetPresentedLessonProgress?presentedLessonId={s.Current}");
        // Score 15 and final 16 come from PresentedLessonScore; scoreWeight 15 is the exam's Score
        // 10 plus the practice's 5.
        Assert.Equal((40f, 15f, 16f, 15), (progress.GetProperty("progress").GetSingle(), progress.GetProperty("score").GetSingle(),
            progress.GetProperty("finalScore").GetSingle(), progress.GetProperty("scoreWeight").GetInt32()));
        var other = await ApiFixture.GetJson(student, Url + $"GetPresentedLessonProgress?presentedLessonId={s.Other}");
        // Other has no progress or score rows: progress reads 0 and score null.
        Assert.Equal((0f, JsonValueKind.Null), (other.GetProperty("progress").GetSingle(), other.GetProperty("score").ValueKind));

        // Current has a live session that began an hour ago; Other has no live class.
        Assert.True((await LessonScenario.Post(student, Url + "CheckActivityPresentedLesson", new { presentedLessonId = s.Current })).GetProperty("isPresent").GetBoolean());
        Assert.False((await LessonScenario.Post(student, Url + "CheckActivityPresentedLesson", new { presentedLessonId = s.Other })).GetProperty("isPresent").GetBoolean());
    }

    [Fact]
    public async Task Weekly_and_cartable_activities_are_the_open_tasks_not_completed()
    {
        var s = new LessonScenario(api);
        var student = api.SignedIn(s.Student, s.StudentName);
        var weekly = (await ApiFixture.GetJson(student, Url + "GetWeeklyActivities")).GetProperty("weeklyActivities");
        // Only the practice, type 10 on Current, is listed; the exam, on which the student has
        // status 3, is not.
        Assert.Equal((10, s.Current), (weekly[0].GetProperty("entityType").GetInt32(), weekly[0].GetProperty("presentedLessonId").GetInt32()));
        Assert.Equal(1, weekly.GetArrayLength());

        var cartable = await LessonScenario.Post(student, Url + "FetchCartableActivities", new { pageNumber = 1, pageSize = 5, sort = new { columnName = "Title", sortType = 0 } });
        // The exam and the practice both carry the Tag title, and one task is counted.
        Assert.Equal((1, s.Tag), (cartable.GetProperty("totalCount").GetInt32(), LessonScenario.Items(cartable).Single().GetProperty("title").GetString()));
        Assert.Empty(LessonScenario.Items(await LessonScenario.Post(student, Url + "FetchCartableActivities", new { pageNumber = 2, pageSize = 5 })));
        // pageNumber 0 is rejected with BAD_REQUEST.
        Assert.Equal(EBaseMessageStatusCode.BAD_REQUEST, LessonScenario.Status(await LessonScenario.Post(student, Url + "FetchCartableActivities", new { pageNumber = 0 })));
    }

    [Fact]
    public async Task Catalogue_content_repository_obtainable_lessons_search_and_categories()
    {
        var s = new LessonScenario(api);
        var student = api.SignedIn(s.Student, s.StudentName);
        var anonymous = api.Anonymous();
        // Searched by the content's title; the content is type 23 on Current.
        var content = await ApiFixture.GetJson(student, Url + $"GetContentRepositoryList?pageNumber=1&pageSize=5&search=Reading {s.Tag}");
        Assert.Equal(($"Reading {s.Tag}", 23, s.Current), (LessonScenario.Items(content).Single().GetProperty("title").GetString(),
            LessonScenario.Items(content).Single().GetProperty("entityType").GetInt32(), LessonScenario.Items(content).Single().GetProperty("presentedLessonId").GetInt32()));
        Assert.Empty(LessonScenario.Items(await ApiFixture.GetJson(student, Url + $"GetContentRepositoryList?pageNumber=2&pageSize=5&search=Reading {s.Tag}")));

        // Open and Current can be taken; the student already holds Current.
        var all = LessonScenario.Ids(await LessonScenario.Post(anonymous, Url + "FetchObtainablePresentedLessonList", new { pageNumber = 1 }));
        // Keeping ids from Current upward drops lessons of earlier scenarios. Other and Past have
        // no take course, and the list gives Open before Current.
        Assert.Equal(new[] { s.Open, s.Current }, all.Where(a => a >= s.Current));
        // The student already holds Current, so only Open is left for him.
        Assert.Equal(new[] { s.Open }, LessonScenario.Ids(await LessonScenario.Post(student, Url + "FetchObtainablePresentedLessonList", new { pageNumber = 1 })).Where(a => a >= s.Current));
        // The category is found by its Tag title.
        var category = (await ApiFixture.GetJson(anonymous, Url + "GetCategoryList")).GetProperty("items").EnumerateArray().Single(a => a.GetProperty("title").GetString() == s.Tag);
        Assert.Equal(new[] { s.Open }, LessonScenario.Ids(await LessonScenario.Post(anonymous, Url + "FetchObtainablePresentedLessonList",
            new { pageNumber = 1, categoryId = category.GetProperty("categoryId").GetInt32() })));
        // teacherList keeps only lessons of that teacher.
        Assert.Equal(new[] { s.Current }, LessonScenario.Ids(await LessonScenario.Post(anonymous, Url + "FetchObtainablePresentedLessonList", new { pageNumber = 1, teacherList = new[] { s.Teacher } })));
        // Open's price of 100 (120 shown) is above toPrice 50.
        Assert.DoesNotContain(s.Open, LessonScenario.Ids(await LessonScenario.Post(anonymous, Url + "FetchObtainablePresentedLessonList", new { pageNumber = 1, toPrice = 50 })));

        // The search finds the open lessons and, for the student, his own ones too.
        Assert.Equal(new[] { s.Current, s.Open }, LessonScenario.Ids(await LessonScenario.Post(anonymous, Url + "SearchPresentedLesson", new { searchText = s.Tag, pageNumber = 1, columnName = "PresentedLessonTitle" })));
        // For the student, Other and Past, his own lessons without take courses, are found too.
        Assert.Equal(new[] { s.Current, s.Other, s.Past, s.Open }, LessonScenario.Ids(await LessonScenario.Post(student, Url + "SearchPresentedLesson", new { searchText = s.Tag, pageNumber = 1, columnName = "PresentedLessonTitle" })));
        // pageNumber 0 is accepted here, and the full title narrows the result to Open.
        Assert.Equal(new[] { s.Open }, LessonScenario.Ids(await LessonScenario.Post(anonymous, Url + "SearchPresentedLesson", new { searchText = $"Open {s.Tag}", pageNumber = 0 })));
    }

    [Fact]
    public async Task Zendavex_lists_all_selected_and_a_users_lessons()
    {
        var s = new LessonScenario(api);
        var client = api.SignedIn(s.Teacher, $"t{s.Tag}");
        var all = await ApiFixture.GetJson(client, Url + "GetPresentedLessonListForZendavex?branchId=1");
        var current = LessonScenario.Items(all).Single(a => a.GetProperty("presentedLessonId").GetInt32() == s.Current);
        // Current carries the scenario's teacher, department 1 and its one take course.
        Assert.Equal((s.Teacher, "Enterprise", 1), (current.GetProperty("teachers")[0].GetProperty("userId").GetInt32(),
            current.GetProperty("departments")[0].GetProperty("departmentTitle").GetString(), current.GetProperty("takeCourses").GetArrayLength()));
        Assert.Contains(s.Open, LessonScenario.Ids(all));
        var selected = await ApiFixture.GetJson(client, Url + "GetSelectedPresentedLessonListForZendavex?branchId=1&rowCount=1");
        // With rowCount=1 exactly one lesson comes back, Open, together with its Tag category.
        Assert.Equal((s.Open, s.Tag), (LessonScenario.Ids(selected).Single(), LessonScenario.Items(selected).Single().GetProperty("categories")[0].GetProperty("categoryTitle").GetString()));
        var mine = (await ApiFixture.GetJson(client, Url + $"GetUserPresentedLessonListForZendavex?branchId=1&userName={s.StudentName}")).GetProperty("item");
        // The 7 points of the PresentedLessonPoint row.
        Assert.Equal(7d, mine.GetProperty("sumUserPoint").GetDouble());
        // The student's three lessons, in id order.
        Assert.Equal(new[] { s.Current, s.Other, s.Past }, mine.GetProperty("presentedLessonList").EnumerateArray().Select(a => a.GetProperty("presentedLessonId").GetInt32()));
    }

    [Fact]
    public async Task Views_need_the_operation_on_the_branch_or_the_lesson_and_details_need_enrolment()
    {
        var s = new LessonScenario(api);
        // The teacher holds a role on Current only: nothing on other lessons, no lists of the branch.
        var teacher = api.SignedIn(s.Teacher, $"t{s.Tag}");
        // The teacher's role on Current lets him see its workbook.
        Assert.NotEmpty(LessonScenario.Items(await ApiFixture.GetJson(teacher, Url + $"GetPresentedLessonWorkbook?presentedLessonId={s.Current}")));
        foreach (var url in new[] { $"GetLearningPath?presentedLessonId={s.Open}", $"GetPresentedLessonWorkbook?presentedLessonId={s.Open}", "GetCurrentPresentedLessonList?pageNumber=1" })
            Assert.Equal(EBaseMessageStatusCode.AccessDenied, LessonScenario.Status(await ApiFixture.GetJson(teacher, Url + url)));
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, LessonScenario.Status(await LessonScenario.Post(teacher, Url + "FetchCartableActivities", new { pageNumber = 1 })));

        // The student's branch role opens no lesson he is not on, and a lesson he is not enrolled in shows him nothing.
        var student = api.SignedIn(s.Student, s.StudentName);
        Assert.Equal(EBaseMessageStatusCode.AccessDenied, LessonScenario.Status(await ApiFixture.GetJson(student, Url + $"GetLearningPath?presentedLessonId={s.Open}")));
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, LessonScenario.Status(await ApiFixture.GetJson(student, Url + $"GetPresentedLessonMinimalDetail?presentedLessonId={s.Open}")));
        Assert.Equal(EBaseMessageStatusCode.RecordNotFound, LessonScenario.Status(await ApiFixture.GetJson(api.Anonymous(), Url + $"GetPresentedLessonInformation?presentedLessonId={s.Open}")));
        // An anonymous client gets the message text err_Access_Denied instead of a widget.
        Assert.Equal("err_Access_Denied", (await ApiFixture.GetJson(api.Anonymous(), Url + "GetPresentedLessonWidget")).GetProperty("message").GetString());
    }
}
