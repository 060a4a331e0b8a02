/*
 * Builds one database server for a test collection. It starts a TdsServer, creates the Welrinix
 * and Vita databases from their script folders under the solution root, then inserts a fixed
 * scenario into Welrinix. Tests get new SqlConnection objects from Open, which appends a database
 * name to a connection string that ends in an empty Initial Catalog. The scenario's ids (teacher
 * 2, student 3, lesson 1, section details 1 to 4) are the ones the procedure tests query for.
 */
using System.Data.SqlClient;
using Dapper;
using SqlServerStandIn;

namespace Database.Tests;

/// <summary>
/// Starts the SQL Server stand-in, creates Welrinix and Vita from 003_Data/Database and adds one lesson
/// with a teacher, a student and a learning path (exam, practice, inactive Skyroom session, content).
/// </summary>
public sealed class DatabaseFixture : IDisposable
{
    /// <summary>
    /// The server lives as long as the fixture and is released in Dispose.
    /// </summary>
    private readonly TdsServer _server = new();
    /// <summary>
    /// Ends in "Initial Catalog=", so it is only usable once Open appends a database name.
    /// </summary>
    private readonly string _connection;

    public DatabaseFixture()
    {
        // Start runs before CreateDatabase and before Port is read for the connection string.
        _server.Start();
        // Each database is built from the folder of the same name, so both script folders must
        // exist under 003_Data/Database.
        foreach (var db in new[] { "Welrinix", "Vita" })
            _server.CreateDatabase(db, Path.Combine(Root, "003_Data", "Database", db));
        // Pooling is off, so disposing a connection closes it rather than returning it to a pool;
        // Encrypt=false lets the client connect without TLS.
        _connection = $"Data Source=127.0.0.1,{_server.Port};User ID=sa;Password=standin;Encrypt=false;Pooling=false;Initial Catalog=";
        // The scenario goes into the default Welrinix database and relies on rows the scripts
        // already seed, such as branch 1, admin user 1, roles 1 to 3 and department 1.
        using var c = Open();
        // The inserts rely on identity ids that the tests hard-code: users 2 and 3, take courses 1
        // ('Normal', 100) and 2 ('Early', 80), and section details 1 exam (sample, completion
        // point 5), 2 practice (with detail 1 as prerequisite), 3 inactive live session and 4
        // content. The student has status 3 and score 8 on exam 1, lesson score 15 with final 16,
        // point 7 and an entrance on detail 1; exam 2 is an auto exam that draws one single choice
        // question.
        c.Execute(Scenario);
    }

    /// <summary>
    /// Returns a new, closed connection; Dapper opens a closed connection for each call and closes
    /// it again, and callers dispose it with using.
    /// </summary>
    public SqlConnection Open(string database = "Welrinix") => new(_connection + database);

    /// <summary>
    /// Walks up from the test output folder to the first directory that holds Enterprise.sln; if no
    /// ancestor has it, GetDirectoryName eventually returns null and Path.Combine throws
    /// ArgumentNullException.
    /// </summary>
    private static string Root
    {
        get
        {
            var dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Enterprise.sln")))
                dir = Path.GetDirectoryName(dir)!;
            return dir;
        }
    }

    // After 04-Data: branch 1, admin user 1, roles Admin 1 / Teacher 2 / Student 3, department 1.
    private const string Scenario = """
        INSERT INTO Membership.[User] (Username, IsLockedOut, IsActive, FirstName, LastName, IsEmailConfirmed, ResourceId, OtpCodeSendCount, CreateDateTime)
        VALUES ('teacher', 0, 1, 'Tina', 'Teacher', 1, '00000000-0000-0000-0000-000000000002', 0, GETDATE()),
               ('student', 0, 1, 'Sam', 'Student', 1, '00000000-0000-0000-0000-000000000003', 0, GETDATE());
        INSERT INTO Membership.UserBranch (UserId, BranchId) VALUES (2, 1), (3, 1);
        INSERT INTO LMS.Term (TermTitle, TermCode, BranchId, IsGlobal, IsAbledToDownloadForStudent, IsAbledToViewForStudent, ScoreOutOfTwenty, ResourceId, CreateDateTime)
        VALUES ('Autumn', 'T1', 1, 0, 0, 0, 0, '00000000-0000-0000-0000-000000000010', GETDATE());
        INSERT INTO LMS.Lesson (Lessontitle, LessonCode, Hour, UnitCount, BranchId, IsGlobal, Source, CreateDateTime) VALUES ('Math', 'M1', 10, 2.5, 1, 0, 1, GETDATE());
        INSERT INTO LMS.PresentedLesson (LessonGroup, PresentedLessonTitle, TermId, BranchId, LessonId, IsLessonContentVisible, IsGlobal, ConditionType, Source, IsActive, CreateDateTime)
        VALUES (1, 'Math 1', 1, 1, 1, 1, 0, 2, 1, 1, GETDATE());
        INSERT INTO Membership.UserRole (UserId, RoleId, EntityId, EntityType, CreateDateTime) VALUES (2, 2, 1, 2, GETDATE()), (3, 3, 1, 2, GETDATE());
        INSERT INTO LMS.TakeCourse (Title, Capacity, Price, IsActive, PresentedLessonId, RoleId, PriceToShow, CreateDateTime)
        VALUES ('Normal', 10, 100, 1, 1, 3, 120, GETDATE()), ('Early', 10, 80, 1, 1, 3, 90, GETDATE());
        INSERT INTO LMS.Category (Title, OrderId, BranchId, CreateDateTime) VALUES ('Science', 1, 1, GETDATE());
        INSERT INTO LMS.PresentedLessonCategory (CategoryId, PresentedLessonId) VALUES (1, 1);
        INSERT INTO LMS.Tag (Title, BranchId, CreateDateTime) VALUES ('algebra', 1, GETDATE());
        INSERT INTO LMS.PresentedLessonTag (TagId, PresentedLessonId) VALUES (1, 1);
        INSERT INTO Department.PresentedLessonDepartment (DepartmentId, PresentedLessonId) VALUES (1, 1);
        INSERT INTO LearningPath.Section (SectionTitle, OrderId, IsActive, IsVisible, IsCurrent, PresentedLessonId, CreateDateTime) VALUES ('Week 1', 1, 1, 1, 1, 1, GETDATE());
        INSERT INTO LearningPath.SectionDetail (OrderId, SectionId, IsSample, IsActive, CompletionPoint, Description, CreateDateTime)
        VALUES (1, 1, 1, 1, 5, 'exam', GETDATE()), (2, 1, 0, 1, NULL, 'practice', GETDATE()), (3, 1, 0, 0, NULL, 'live', GETDATE()), (4, 1, 0, 1, NULL, 'reading', GETDATE());
        INSERT INTO Exam.Exam (Title, EntityId, EntityType, Score, ExamDisplayType, IsRandomQuestionDisplay, IsRandomAnswerDisplay, IsAutoExam, StartDate, EndDate, CreateDateTime)
        VALUES ('Exam 1', 1, 2, 10, 1, 0, 0, 0, DATEADD(day, -1, GETDATE()), DATEADD(day, 2, GETDATE()), GETDATE()),
               ('Auto exam', 1, 2, 10, 1, 0, 0, 1, GETDATE(), NULL, GETDATE());
        INSERT INTO LearningPath.SectionDetailExam (SectionDetailId, ExamId) VALUES (1, 1);
        INSERT INTO Practice.Practice (Title, Score, StartDate, EndDate, AnswerViewType, PresentedLessonId, UserId, IsPossibleToAttachFileToAnswer, CreateDateTime)
        VALUES ('Practice 1', 5, GETDATE(), DATEADD(day, 20, GETDATE()), 1, 1, 2, 0, GETDATE());
        INSERT INTO LearningPath.SectionDetailPractice (SectionDetailId, PracticeId) VALUES (2, 1);
        INSERT INTO Skyroom.Skyroom (Title, Url, IsAllowedToGuestLogin, IsOPLoginFirst, EntityId, EntityType, CreateDateTime) VALUES ('Room', 'r', 0, 0, 1, 2, GETDATE());
        INSERT INTO Skyroom.SectionDetailSkyroomSession (StartDate, Duration, Title, SectionDetailId, SkyroomId, CreateDateTime) VALUES (DATEADD(hour, -1, GETDATE()), 60, 'Live', 3, 1, GETDATE());
        INSERT INTO Attachment.Content (SectionDetailId, Title, IsPublic, CreateDateTime) VALUES (4, 'Reading', 1, GETDATE());
        INSERT INTO Exam.ExamActivityStatus (ExamId, UserId, Status, IsViewed, CreateDateTime) VALUES (1, 3, 3, 1, GETDATE());
        INSERT INTO Skyroom.SectionDetailSkyroomActivityStatus (SectionDetailSkyroomSessionId, UserId, Status, IsViewed, CreateDateTime) VALUES (1, 3, 2, 1, GETDATE());
        INSERT INTO Exam.ExamScore (ExamId, UserId, Score, Iteration, IsAutomatic, CreateDateTime) VALUES (1, 3, 8, 1, 1, GETDATE());
        INSERT INTO LMS.PresentedLessonScore (Score, PresentedLessonId, UserId, CreatorUserId, FinalScore, CreateDateTime) VALUES (15, 1, 3, 2, 16, GETDATE());
        INSERT INTO LMS.PresentedLessonPoint (Point, PresentedLessonId, UserId, CreateDateTime) VALUES (7, 1, 3, GETDATE());
        INSERT INTO LearningPath.SectionDetailPrerequisite (SectionDetailId, RequiredSectionDetailId, CreateDateTime) VALUES (2, 1, GETDATE());
        INSERT INTO LearningPath.UserEntranceStatus (SectionDetailId, UserId, CreateDateTime) VALUES (1, 3, GETDATE());
        INSERT INTO Exam.DifficultyDegree (DifficultyDegreeTitle, CreateDateTime) VALUES ('Easy', GETDATE());
        INSERT INTO Exam.QuestionStructure (QuestionStructureTitle, UsageStatus, EntityType, EntityId, CreateDateTime) VALUES ('Bank', 1, 2, 1, GETDATE());
        INSERT INTO Exam.Question (QuestionText, DifficultyDegreeId, QuestionStructureId, ChoiceType, IsLeftToRight, IsAllowedForSelfEstimation, CreateDateTime)
        VALUES ('single', 1, 1, 8, 0, 1, GETDATE()), ('multiple', 1, 1, 1, 0, 1, GETDATE()), ('descriptive', 1, 1, 16, 0, 1, GETDATE()), ('not for self', 1, 1, 8, 0, 0, GETDATE());
        INSERT INTO Exam.SingleChoice (ChoiceText, DisplayOrder, IsCorrect, QuestionId, CreateDateTime) VALUES ('A', 1, 1, 1, GETDATE()), ('B', 2, 0, 1, GETDATE());
        INSERT INTO Exam.MultipleChoice (ChoiceText, DisplayOrder, IsCorrect, QuestionId, CreateDateTime) VALUES ('C', 1, 1, 2, GETDATE()), ('D', 2, 1, 2, GETDATE()), ('E', 3, 0, 2, GETDATE());
        INSERT INTO Exam.AutoExam (PositivePoint, NegetivePoint, ExamId, CreateDateTime) VALUES (2, 1, 2, GETDATE());
        INSERT INTO Exam.AutoExamInfo (AutoExamId, QuestionStructureId, DifficultyDegreeId, QuestionChoiceType, QuestionCount, CreateDateTime) VALUES (1, 1, 1, 8, 1, GETDATE());
        """;

    /// <summary>
    /// Disposes the server started in the constructor; the fixture holds no other resource.
    /// </summary>
    public void Dispose() => _server.Dispose();
}

/// <summary>
/// xUnit builds a single DatabaseFixture for every class marked [Collection("Database")], runs
/// those classes one after another and disposes it after the last, so rows that one test inserts
/// stay visible to tests that run later.
/// </summary>
[CollectionDefinition("Database")]
public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
