/*
 * Runs the SQL the application issues against the shared scenario database and checks the results
 * against the seeded data. This covers stored procedures, functions, a view and inline queries
 * that mirror repository calls. Dapper maps result columns to the row classes by name, so their
 * property names must match the columns. The exam test adds a self exam, answers and scores, and
 * the Vita test adds log and notification rows, and these stay in the shared database after the
 * tests finish.
 */
using System.Data;
using System.Data.SqlClient;
using Dapper;

namespace Database.Tests;

// Row shapes of the 003_Data DTOs the procedures are mapped into (same property names and types).
public class LessonRow { public int PresentedLessonId { get; set; } public string? PresentedLessonTitle { get; set; } public decimal? LessonUnitCount { get; set; } public bool ApiOutput { get; set; } public double UserPresentedLessonPoint { get; set; } }
/// <summary>
/// These classes are the split parts of the multi-mapped Zendavex rows; the first property of each
/// names a column that Dapper splits on.
/// </summary>
public class TeacherRow { public int UserId { get; set; } public string? Username { get; set; } }
public class TakeCourseRow { public int? TakeCourseId { get; set; } public float? TakeCoursePrice { get; set; } public string? TakeCourseName { get; set; } }
public class CategoryRow { public int? CategoryId { get; set; } public string? CategoryTitle { get; set; } }
public class TagRow { public int? TagId { get; set; } public string? TagTitle { get; set; } }
public class DepartmentRow { public int DepartmentId { get; set; } public string? DepartmentTitle { get; set; } }
public class ActivityRow { public string? Title { get; set; } public int Id { get; set; } public int TotalCount { get; set; } public int SectionDetailId { get; set; } public int PresentedLessonId { get; set; } public int EntityType { get; set; } public DateTime? StartDate { get; set; } public DateTime? EndDate { get; set; } }
public class PathRow { public string? Title { get; set; } public int Id { get; set; } public bool IsActive { get; set; } public bool Allowed { get; set; } public bool IsFree { get; set; } public int EntityType { get; set; } public int? Status { get; set; } public float? Score { get; set; } public float? Point { get; set; } public int SectionId { get; set; } public int SectionDetailId { get; set; } public int OrderId { get; set; } public int? UserEntranceStatusId { get; set; } }
public class WorkbookRow { public string? Title { get; set; } public int Id { get; set; } public int EntityType { get; set; } public float? Score { get; set; } public float? GotScore { get; set; } public float? GotScoreInPtrsentedLesson { get; set; } public float? PresentedLessonFinalScore { get; set; } public float? PresentedLessonScore { get; set; } }

/// <summary>
/// The fixture comes in through the primary constructor and is shared by all tests of the
/// collection.
/// </summary>
[Collection("Database")]
public class ProcedureTests(DatabaseFixture db)
{
    /// <summary>
    /// Calls that pass this send the procedure name with named parameters; the exam calls use text
    /// commands that pass parameters by position instead.
    /// </summary>
    private static readonly CommandType Sp = CommandType.StoredProcedure;

    /// <summary>
    /// The operation check holds only while the count of distinct role and operation pairs for user
    /// 1 in branch 1 equals the number of all operations, with no disabled module of branch 1
    /// removing any of them.
    /// </summary>
    [Fact]
    public void StartUpDataGivesTheApiItsSettingsMessagesAndTheAdministratorsOperations()
    {
        // Type=1 selects the definition-table settings; ToDictionary throws if two settings of
        // branch 1 share a definition name.
        using var c = db.Open();
        // SettingRepository.GetSettingListByValue as the Api calls it (EDefinitionType.DefinitionTable).
        var settings = c.Query<(string SettingValue, string DefinitionName)>(
            "select s.SettingValue , d.DefinitionName from [Setting].[Setting] s join [Setting].[Definition] d on d.DefinitionId = s.DefinitionId where s.BranchId=@BranchId  And Type=1",
            new { BranchId = 1 }).ToDictionary(s => s.DefinitionName, s => s.SettingValue);
        Assert.Equal("http://127.0.0.1:5010", settings["ArasUrl"]);
        Assert.Equal("3", settings["DefaultRoleForRegister"]);
        // QuerySingle fails unless exactly one BAD_REQUEST value exists for branch 1 and language
        // 1.
        Assert.Equal("درخواست نامعتبر است", c.QuerySingle<string>(
            "SELECT R.Value FROM [Resource].[ResourceValue] R LEFT JOIN [Resource].[ResourceKey] RK ON R.ResourceKeyId = RK.ResourceKeyId where R.BranchId=1 and R.LanguageId=1 and RK.[Key]='BAD_REQUEST'"));
        // RoleRepository.GetRoleOperations for the administrator: every operation.
        Assert.Equal(c.QuerySingle<int>("select count(*) from Membership.Operation"), c.Query(
            "SELECT distinct Membership.Role.RoleId, Membership.RoleOperation.OperationId ,O.ModuleId FROM Membership.Role INNER JOIN Membership.RoleOperation ON Membership.Role.RoleId = Membership.RoleOperation.RoleId INNER JOIN Membership.UserRole ON Membership.Role.RoleId = Membership.UserRole.RoleId INNER JOIN Membership.Operation O ON O.OperationId = Membership.RoleOperation.OperationId WHERE Membership.Role.BranchId=1 and Membership.UserRole.UserId =1 and O.ModuleId not in( select ModuleId from Basic.DisabledModule where Basic.DisabledModule.BranchId=1 )").Count());
    }

    [Fact]
    public void VitaHoldsTheTablesTheLogRepositoriesAndNotificationManagerRead()
    {
        using var c = db.Open("Vita");
        c.Execute("insert into [Log].[ActivityLog] (UserId, BranchId, CreateDateTime, ActivityLogType, TemplateId) values (3, 1, GETDATE(), 1, 2)");
        // The notification count inner-joins Notification.Operation, so operation 7 is inserted
        // before the notification that refers to it.
        c.Execute("insert into [Notification].[Operation] (OperationId, Template, OperationTypeId, LanguageId, SystemTypeId) values (7, 't', 1, 1, 1)");
        c.Execute("insert into [Notification].[Notification] (BranchId, UserId, NotificationTypeId, OperationId, SystemTypeId, IsRead, CreateDateTime) values (1, 3, 1, 7, 1, 0, GETDATE())");
        // ActivityLogRepository.GetUserLastSessionList and NotificationManager.FetchNotification
        Assert.Single(c.Query("select top (5) * from [Log].[ActivityLog] where BranchId=1 and UserId=3 and (ActivityLogType=1 or ActivityLogType=3 or ActivityLogType=202 or ActivityLogType=295) order by ActivityLogId desc"));
        // The row counts only because it is unread, of type 1 and for user 3 in branch 1.
        Assert.Equal(1, c.QuerySingle<int>("select count(*) FROM [Notification].[Notification] N inner join  [Notification].[Operation] O on O.OperationId=N.OperationId where  N.BranchId=1 and N.UserId=3  and N.NotificationTypeId=1 and IsRead=0 "));
    }

    [Fact]
    public void DuplicateUserNameIsError2601()
    {
        using var c = db.Open();
        // 'admin' is already seeded, so this insert collides on Username.
        var e = Assert.Throws<SqlException>(() => c.Execute(
            "INSERT INTO Membership.[User] (Username, IsLockedOut, IsActive, IsEmailConfirmed, ResourceId, OtpCodeSendCount, CreateDateTime) VALUES ('admin', 0, 1, 0, '00000000-0000-0000-0000-000000000009', 0, GETDATE())"));
        // 2601 is the SQL Server error for a duplicate key in a unique index, as opposed to 2627
        // for a unique constraint.
        Assert.Equal(2601, e.Number);
    }

    [Fact]
    public void ZendavexProceduresSplitEachRowIntoTheLessonAndItsLists()
    {
        using var c = db.Open();
        var teachers = new HashSet<string?>(); var takeCourses = new HashSet<int?>(); var parts = new HashSet<string?>();
        // Dapper cuts each row at the splitOn columns into six objects, in the order of the type
        // arguments; the map records the row's teacher, take course, category, tag and department
        // and returns the lesson, so one lesson object comes back per joined row.
        var lessons = c.Query<LessonRow, TeacherRow, TakeCourseRow, CategoryRow, TagRow, DepartmentRow, LessonRow>("dbo.GetPresentedLessonListForZendavex",
            (l, u, t, ca, tg, d) => { teachers.Add(u?.Username); takeCourses.Add(t?.TakeCourseId); parts.Add(ca?.CategoryTitle); parts.Add(tg?.TagTitle); parts.Add(d?.DepartmentTitle); return l; },
            new { BranchId = 1 }, splitOn: "UserId , TakeCourseId , CategoryId , TagId , DepartmentId", commandType: Sp).ToList();
        // All joined rows repeat the same lesson, with unit count 2.5 from LMS.Lesson.
        Assert.All(lessons, l => Assert.Equal(("Math 1", 2.5m, true), (l.PresentedLessonTitle, l.LessonUnitCount, l.ApiOutput)));
        // Only user 2 holds role 2 on the lesson; the student's role 3 row does not make them a
        // teacher here.
        Assert.Equal(new HashSet<string?> { "teacher" }, teachers);
        // Both take courses of the lesson appear across the joined rows.
        Assert.Equal(new HashSet<int?> { 1, 2 }, takeCourses);
        // A row that lacked a part would add null and break the equality, so this also shows every
        // row had a category, a tag and a department; 'Enterprise' is the title of seeded
        // department 1.
        Assert.Equal(new HashSet<string?> { "Science", "algebra", "Enterprise" }, parts);

        var mine = c.Query<LessonRow, TeacherRow, TakeCourseRow, CategoryRow, TagRow, DepartmentRow, LessonRow>("dbo.GetUserPresentedLessonListForZendavex",
            (l, u, t, ca, tg, d) => l, new { BranchId = 1, UserName = "student" }, splitOn: "UserId , TakeCourseId , CategoryId , TagId , DepartmentId", commandType: Sp).ToList();
        // 7 is user 3's PresentedLessonPoint on lesson 1.
        Assert.All(mine, l => Assert.Equal(7d, l.UserPresentedLessonPoint));
        Assert.NotEmpty(mine);
        // The admin has no UserRole row on lesson 1 in the scenario, so the user list is empty.
        Assert.Empty(c.Query<LessonRow, TeacherRow, TakeCourseRow, CategoryRow, TagRow, DepartmentRow, LessonRow>("dbo.GetUserPresentedLessonListForZendavex",
            (l, u, t, ca, tg, d) => l, new { BranchId = 1, UserName = "admin" }, splitOn: "UserId , TakeCourseId , CategoryId , TagId , DepartmentId", commandType: Sp));

        // A two-way split at CategoryId; Single holds because lesson 1 has one category, although
        // RowCount allows up to five rows.
        var selected = c.Query<LessonRow, CategoryRow, (LessonRow, CategoryRow)>("dbo.GetSelectedPresentedLessonListForZendavex",
            (l, ca) => (l, ca), new { BranchId = 1, RowCount = 5 }, splitOn: "CategoryId", commandType: Sp).Single();
        Assert.Equal((1, "Science"), (selected.Item1.PresentedLessonId, selected.Item2.CategoryTitle));
    }

    [Fact]
    public void LearningPathFollowsTheSequentialConditionAndPrerequisites()
    {
        using var c = db.Open();
        var args = new { UserId = 3, BranchId = 1, PresentedLessonId = 1 };
        // Results come back in section detail order 1 to 4.
        var path = c.Query<PathRow>("[dbo].[Sp_GetLearningPath]", args, commandType: Sp).ToList();
        // exam (completed), practice (allowed after it), inactive live class, content blocked until the practice is done
        Assert.Equal(new[] { (15, true, true, 3), (10, true, true, 0), (30, false, false, 2), (23, true, false, 0) },
            path.Select(p => (p.EntityType, p.IsActive, p.Allowed, p.Status ?? 0)));
        // Score 10 is exam 1's Score and Point 5 is detail 1's CompletionPoint.
        Assert.Equal((10f, 5f), (path[0].Score, path[0].Point));
        // The sidebar leaves out inactive detail 3 and keeps the order of the rest.
        Assert.Equal(new[] { 15, 10, 23 }, c.Query<PathRow>("[dbo].[Sp_GetSideBarLearningPath]", args, commandType: Sp).Select(p => p.EntityType));
        // User 1 is not enrolled in lesson 1, so its path is empty.
        Assert.Empty(c.Query<PathRow>("[dbo].[Sp_GetLearningPath]", new { UserId = 1, BranchId = 1, PresentedLessonId = 1 }, commandType: Sp));

        var syllabus = c.Query<PathRow>("[dbo].[Sp_GetTakeCourseLearningPath]", new { PresentedLessonId = 1 }, commandType: Sp).ToList();
        // IsFree follows IsSample, which only detail 1 has set.
        Assert.Equal(new[] { true, false, false, false }, syllabus.Select(p => p.IsFree));

        var prerequisite = c.Query<PathRow>("[dbo].[Sp_GetSectionDetailPrerequisite]", new { SectionDetailId = 2, PresentedLessonId = 1, UserId = 3 }, commandType: Sp).Single();
        // Detail 2's only prerequisite is detail 1, which holds exam 1.
        Assert.Equal(("Exam 1", 1, 15, 1), (prerequisite.Title, prerequisite.Id, prerequisite.EntityType, prerequisite.SectionDetailId));
        Assert.NotNull(prerequisite.UserEntranceStatusId);
        // Only user 3 has a UserEntranceStatus row on detail 1, so the teacher gets null.
        Assert.Null(c.Query<PathRow>("[dbo].[Sp_GetSectionDetailPrerequisite]", new { SectionDetailId = 2, PresentedLessonId = 1, UserId = 2 }, commandType: Sp).Single().UserEntranceStatusId);
    }

    [Fact]
    public void CartableAndWeeklyActivitiesHoldTheOpenTasksNotYetCompleted()
    {
        using var c = db.Open();
        // Exam 1 is also open (it ends in two days), but the student has status 3 on it, and only
        // the practice comes back, with a total count of 1.
        var weekly = c.Query<ActivityRow>("[dbo].[Sp_GetWeeklyActivities]", new { UserId = 3, BranchId = 1 }, commandType: Sp).Single();
        Assert.Equal(("Practice 1", 10, 1, 2), (weekly.Title, weekly.EntityType, weekly.TotalCount, weekly.SectionDetailId));
        // PresentedLessonRepository.GetCartableActivityCount
        Assert.Equal(1, c.QuerySingle<int>("select Count(*) from  GetCartableActivities activities where userid=3 and BranchId=1 "));
        // The student's one open activity counts once; the admin has no role on lesson 1 and so
        // has none.
        Assert.Equal(0, c.QuerySingle<int>("select Count(*) from  GetCartableActivities activities where userid=1 and BranchId=1 "));
    }

    [Fact]
    public void WorkbookScoreWeightAndPresenceReadTheUsersScoresAndStatuses()
    {
        using var c = db.Open();
        // Rows for exam 1 and the practice: the exam has Score 10 and GotScore 8 from
        // Exam.ExamScore, and the practice has Score 5 and no score row, so GotScore is null.
        var book = c.Query<WorkbookRow>("[dbo].[Sp_GetPresentedLessonWorkbook]", new { UserId = 3, BranchId = 1, PresentedLessonId = 1 }, commandType: Sp).ToList();
        Assert.Equal(new[] { (15, 10f, (float?)8f), (10, 5f, null) }, book.Select(b => (b.EntityType, b.Score ?? 0, b.GotScore)));
        // The lesson-wide values repeat on every row: 8 earned in the lesson, and final 16 and
        // score 15 from LMS.PresentedLessonScore.
        Assert.All(book, b => Assert.Equal((8f, 16f, 15f), (b.GotScoreInPtrsentedLesson, b.PresentedLessonFinalScore, b.PresentedLessonScore)));
        // The weight is read as a string; lesson 99 returns no row, so FirstOrDefault gives null.
        Assert.Equal("15", c.Query<string>("[dbo].[Sp_GetPresentedLessonScoreWeight]", new { PresentedLessonId = 1 }, commandType: Sp).FirstOrDefault());
        Assert.Null(c.Query<string>("[dbo].[Sp_GetPresentedLessonScoreWeight]", new { PresentedLessonId = 99 }, commandType: Sp).FirstOrDefault());
        // PresentedLessonRepository.CheckPresence
        Assert.Contains(c.Query<int>("[dbo].[Sp_PresenceAbsence]", new { BranchId = 1, PresentedLessonId = 1, UserId = 3 }, commandType: Sp), s => s == 2 || s == 3);
        // Teacher 2 has no activity status rows on the lesson and gets no presence row, while the
        // student gets status 2 or 3.
        Assert.Empty(c.Query<int>("[dbo].[Sp_PresenceAbsence]", new { BranchId = 1, PresentedLessonId = 1, UserId = 2 }, commandType: Sp));
    }

    [Fact]
    public void FunctionsListTeachersCategoriesTagsAndPrices()
    {
        using var c = db.Open();
        // Runs all the functions in one select; the Missing slot is a string so that a NULL result
        // maps to null.
        var row = c.QuerySingle<(string Teachers, float Price, float PriceToShow, string Categories, string Tags, string Info, string Missing)>(
            "select dbo.GetTeachersFullName(1, 1, 1, 0), dbo.GetTakeCoursePrice(1), dbo.GetTakeCoursePriceToShow(1), dbo.GetPresentedLessonCategory(1), dbo.GetPresentedLessonTags(1), [dbo].[GetTeacherInfo](1), dbo.GetTeachersFullName(99, 1, 1, 1)");
        // 80 and 90 are the prices of take course 2 ('Early'), the cheaper of the two; lesson 99
        // has no teachers, so GetTeachersFullName returns NULL.
        Assert.Equal(("Tina Teacher", 80f, 90f, "Science", "algebra", "Tina Teacher", (string?)null), row);
        // "2, 3" split on commas still matches both ids despite the space, so two users are
        // counted.
        Assert.Equal(2, c.QuerySingle<int>("select count(*) from Membership.[User] ur where ur.UserId in(select * from dbo.CSVToTable(@TeacherList , ','))", new { TeacherList = "2, 3" }));
    }

    [Fact]
    public void ExamProceduresDrawQuestionsAndScoreTheAnswers()
    {
        using var c = db.Open();
        // ExamRepository.AddSelfExam: only the lesson's single and multiple choice questions open to self estimation
        var p = new DynamicParameters(new { Title = "Self", EntityId = 1, Duration = 30, ExamDisplayType = 1, IsRandomQuestionDisplay = false, IsRandomAnswerDisplay = false, Creator = 3, QuestionCount = 5 });
        // The procedure returns the new exam id; the null-forgiving Value throws if it returns
        // NULL.
        var examId = c.QuerySingle<int?>("dbo.Sp_InsertSelfExam", p, commandType: Sp)!.Value;
        // Maps each question id to the student's drawn question row, which the answer rows
        // reference.
        var questions = c.Query<(int Id, int QuestionId)>("select uq.UserAutoExamQuestionId, uq.QuestionId from Exam.UserAutoExamQuestion uq join Exam.AutoExam ae on ae.AutoExamId = uq.AutoExamId where ae.ExamId = @examId and uq.UserId = 3", new { examId }).ToDictionary(q => q.QuestionId, q => q.Id);
        Assert.Equal(new[] { 1, 2 }, questions.Keys.Order());

        // right single choice (+1), one of the two right multiple choices (wrong: -0)
        c.Execute("insert into Exam.UserAutoExamSingleChoiceAnswer (UserAutoExamQuestionId, SingleChoiceId, CreateDateTime) values (@q, 1, GETDATE())", new { q = questions[1] });
        // Picks choice C (id 1), one of the two correct choices, without D (id 2).
        c.Execute("insert into Exam.UserAutoExamMultipleChoiceAnswer (UserAutoExamQuestionId, MultipleChoiceId, CreateDateTime) values (@q, 1, GETDATE())", new { q = questions[2] });
        // A text command that runs the procedure with parameters by position; its result set is
        // ignored.
        c.Query("Sp_CalculateExamScore @ExamId,@ScoreModifierUserId,@UserId", new { ExamId = examId, ScoreModifierUserId = 3, UserId = 3 });
        // Single choice correct gives +1 and the partial multiple answer gives 0, so the score is
        // 1.
        Assert.Equal(1f, c.QuerySingle<float>("select Score from Exam.ExamScore where ExamId = @examId and UserId = 3", new { examId }));
        // Adding D completes the multiple choice answer, so recalculating gives 2.
        c.Execute("insert into Exam.UserAutoExamMultipleChoiceAnswer (UserAutoExamQuestionId, MultipleChoiceId, CreateDateTime) values (@q, 2, GETDATE())", new { q = questions[2] });
        c.Query("Sp_CalculateExamScore @ExamId,@ScoreModifierUserId,@UserId", new { ExamId = examId, ScoreModifierUserId = 2, UserId = 3 });
        // QuerySingle throws on more than one row, so only this second calculation left a log
        // entry: old 1, new 2, modified by user 2.
        Assert.Equal((2f, 1f, 2), c.QuerySingle<(float, float, int)>("select NewScore, OldScore, l.UserId from Exam.ExamScoreLog l join Exam.ExamScore s on s.ExamScoreId = l.ExamScoreId where s.ExamId = @examId", new { examId }));

        // UserAutoExamQuestionRepository.GenerateAutoExamQuestion with no user: every student of the lesson, once
        for (var i = 0; i < 2; i++)
            c.Query("Sp_InsertUserAutoExamQuestion @ExamId,@UserId", new { ExamId = 2, UserId = (int?)null });
        // Auto exam 1 (exam 2) asks for one single choice question: only student 3 gets one, even
        // after two runs, and teacher 2 gets none.
        Assert.Equal(new[] { (3, 1) }, c.Query<(int, int)>("select UserId, count(*) from Exam.UserAutoExamQuestion where AutoExamId = 1 group by UserId"));
    }
}
