-- Welrinix: the stored procedures 003_Data calls, with the result columns each caller maps.
-- Entity type and status numbers as in 02-Functions.sql; question choice types as 006 QuestionChoiceType
-- (MultipleChoice 1, SingleChoice 8, Descriptive 16); Framework EExamType.Self 4.

-- One row per lesson of a branch for the Zendavex catalogue: the lesson columns up to ApiOutput
-- (whether an open take course makes it obtainable now).
CREATE VIEW [dbo].[ZendavexPresentedLesson] AS
SELECT pl.PresentedLessonId, pl.PresentedLessonTitle, pl.BeginDate AS PresentedLessonBeginDate, pl.EndDate AS PresentedLessonEndDate,
    pl.ImageName AS PresentedLessonImageName, pl.LessonGroup AS PresentedLessonLessonGroup, pl.PresentedLessonCode,
    pl.Description AS PresentedLessonDescription, CAST(NULL AS nvarchar(max)) AS PresentedLessonUrl,
    t.TermId, t.TermTitle, t.TermCode, l.LessonId, l.Lessontitle, l.LessonCode, l.Hour AS LessonHour,
    CAST(l.UnitCount AS decimal(18,2)) AS LessonUnitCount, l.Source AS LessonSource,
    CAST(CASE WHEN EXISTS (SELECT 1 FROM [dbo].[OpenTakeCourse] o WHERE o.PresentedLessonId = pl.PresentedLessonId) THEN 1 ELSE 0 END AS bit) AS ApiOutput,
    pl.BranchId, pl.IsActive
FROM [LMS].[PresentedLesson] pl
    JOIN [LMS].[Term] t ON t.TermId = pl.TermId
    JOIN [LMS].[Lesson] l ON l.LessonId = pl.LessonId
GO
-- The lists of a lesson, one row per combination, in the split order UserId (teacher), TakeCourseId,
-- CategoryId, TagId, DepartmentId; LessonKey joins it to the lesson.
CREATE VIEW [dbo].[ZendavexPresentedLessonPart] AS
SELECT pl.PresentedLessonId AS LessonKey,
    te.UserId, te.Username, te.FirstName, te.LastName,
    tc.TakeCourseId, tc.Title AS TakeCourseTitle, tc.Capacity AS TakeCourseCapacity, tc.Price AS TakeCoursePrice,
    tc.Duration AS TakeCourseDuration, tc.IsRefundable AS TakeCourseIsRefundable, tc.RefundDuration AS TakeCourseRefundDuration,
    tc.IsAutomatic AS TakeCourseIsAutomatic, tc.StartDate AS TakeCourseStartDate, tc.EndDate AS TakeCourseEndDate,
    tc.RoleId AS TakeCourseRoleId, tr.Name AS TakeCourseName,
    c.CategoryId, c.Title AS CategoryTitle, c.Url AS CategoryUrl, c.Color AS CategoryColor, c.Image AS CategoryImage,
    c.OrderId AS CategoryOrderId, c.ParentId AS CategoryParentId,
    tg.TagId, tg.Title AS TagTitle,
    d.DepartmentId, d.Title AS DepartmentTitle, d.Code AS DepartmentCode
FROM [LMS].[PresentedLesson] pl
    LEFT JOIN (SELECT DISTINCT ur.EntityId, u.UserId, u.Username, u.FirstName, u.LastName
        FROM [Membership].[UserRole] ur JOIN [Membership].[Role] r ON r.RoleId = ur.RoleId AND r.IsTeacher = 1
            JOIN [Membership].[User] u ON u.UserId = ur.UserId
        WHERE ur.EntityType = 2) te ON te.EntityId = pl.PresentedLessonId
    LEFT JOIN [LMS].[TakeCourse] tc ON tc.PresentedLessonId = pl.PresentedLessonId AND tc.IsActive = 1
    LEFT JOIN [Membership].[Role] tr ON tr.RoleId = tc.RoleId
    LEFT JOIN [LMS].[PresentedLessonCategory] plc ON plc.PresentedLessonId = pl.PresentedLessonId
    LEFT JOIN [LMS].[Category] c ON c.CategoryId = plc.CategoryId
    LEFT JOIN [LMS].[PresentedLessonTag] plt ON plt.PresentedLessonId = pl.PresentedLessonId
    LEFT JOIN [LMS].[Tag] tg ON tg.TagId = plt.TagId
    LEFT JOIN [Department].[PresentedLessonDepartment] pd ON pd.PresentedLessonId = pl.PresentedLessonId
    LEFT JOIN [Department].[Department] d ON d.DepartmentId = pd.DepartmentId
GO
-- The active lessons of a branch with their teachers, take courses, categories, tags and departments.
CREATE PROCEDURE [dbo].[GetPresentedLessonListForZendavex] @BranchId int
AS
BEGIN
    SELECT z.*, p.*
    FROM [dbo].[ZendavexPresentedLesson] z JOIN [dbo].[ZendavexPresentedLessonPart] p ON p.LessonKey = z.PresentedLessonId
    WHERE z.BranchId = @BranchId AND z.IsActive = 1
    ORDER BY z.PresentedLessonId;
END
GO
-- The lessons of a branch that a user (by user name) is enrolled in, with the points the user earned in each.
CREATE PROCEDURE [dbo].[GetUserPresentedLessonListForZendavex] @BranchId int, @UserName nvarchar(256)
AS
BEGIN
    SELECT z.*,
        (SELECT CAST(ISNULL(SUM(pp.Point), 0) AS float) FROM [LMS].[PresentedLessonPoint] pp
            WHERE pp.PresentedLessonId = z.PresentedLessonId AND pp.UserId = u.UserId) AS UserPresentedLessonPoint,
        p.*
    FROM [Membership].[User] u
        JOIN [Membership].[UserBranch] ub ON ub.UserId = u.UserId AND ub.BranchId = @BranchId
        JOIN [dbo].[ZendavexPresentedLesson] z ON z.BranchId = @BranchId
            AND z.PresentedLessonId IN (SELECT ur.EntityId FROM [Membership].[UserRole] ur WHERE ur.UserId = u.UserId AND ur.EntityType = 2)
        JOIN [dbo].[ZendavexPresentedLessonPart] p ON p.LessonKey = z.PresentedLessonId
    WHERE u.Username = @UserName
    ORDER BY z.PresentedLessonId;
END
GO
-- The newest @RowCount lessons of a branch that can be obtained now (open, with an open take course),
-- with their categories (split on CategoryId).
CREATE PROCEDURE [dbo].[GetSelectedPresentedLessonListForZendavex] @BranchId int, @RowCount int
AS
BEGIN
    SELECT pl.PresentedLessonId, pl.PresentedLessonTitle, pl.ImageName AS PresentedLessonImageName, pl.Description AS PresentedLessonDescription,
        c.CategoryId, c.Title AS CategoryTitle, c.Url AS CategoryUrl, c.Color AS CategoryColor, c.Image AS CategoryImage,
        c.OrderId AS CategoryOrderId, c.ParentId AS CategoryParentId
    FROM (SELECT TOP (@RowCount) * FROM [LMS].[PresentedLesson] x
            WHERE x.BranchId = @BranchId AND x.IsActive = 1 AND (x.EndDate IS NULL OR x.EndDate >= GETDATE())
                AND EXISTS (SELECT 1 FROM [dbo].[OpenTakeCourse] o WHERE o.PresentedLessonId = x.PresentedLessonId)
            ORDER BY x.CreateDateTime DESC, x.PresentedLessonId DESC) pl
        LEFT JOIN [LMS].[PresentedLessonCategory] plc ON plc.PresentedLessonId = pl.PresentedLessonId
        LEFT JOIN [LMS].[Category] c ON c.CategoryId = plc.CategoryId
    ORDER BY pl.CreateDateTime DESC, pl.PresentedLessonId DESC;
END
GO
-- The user's cartable tasks that are open at some time in the coming seven days, soonest due first.
CREATE PROCEDURE [dbo].[Sp_GetWeeklyActivities] @UserId int, @BranchId int
AS
BEGIN
    SELECT Title, Id, COUNT(*) OVER () AS TotalCount, SectionDetailId, PresentedLessonTitle, PresentedLessonId, EntityType, EndDate, StartDate
    FROM [dbo].[GetCartableActivities]
    WHERE UserId = @UserId AND BranchId = @BranchId
        AND (StartDate IS NOT NULL OR EndDate IS NOT NULL)
        AND ISNULL(StartDate, GETDATE()) < DATEADD(day, 7, GETDATE())
        AND ISNULL(EndDate, GETDATE()) >= GETDATE()
    ORDER BY ISNULL(EndDate, '9999-12-31'), StartDate, Id;
END
GO
-- The scored items of a lesson (learning-path activities and the lesson's own activities) with the item's
-- score, the user's score, the user's total over the lesson and the user's lesson score.
CREATE PROCEDURE [dbo].[Sp_GetPresentedLessonWorkbook] @UserId int, @BranchId int, @PresentedLessonId int
AS
BEGIN
    WITH Items AS (
        SELECT a.Title, a.Id, a.EntityType, a.Score, us.Score AS GotScore, s.OrderId AS SectionOrder, sd.OrderId AS DetailOrder
        FROM [LMS].[PresentedLesson] pl
            JOIN [LearningPath].[Section] s ON s.PresentedLessonId = pl.PresentedLessonId
            JOIN [LearningPath].[SectionDetail] sd ON sd.SectionId = s.SectionId
            JOIN [dbo].[SectionDetailActivity] a ON a.SectionDetailId = sd.SectionDetailId
            LEFT JOIN [dbo].[UserActivityScore] us ON us.EntityType = a.EntityType AND us.Id = a.Id AND us.UserId = @UserId
        WHERE pl.PresentedLessonId = @PresentedLessonId AND pl.BranchId = @BranchId AND (a.Score IS NOT NULL OR us.Score IS NOT NULL)
        UNION ALL
        SELECT pa.Title, pa.PresentedLessonActivityId, 36, pa.Score,
            (SELECT MAX(pas.Score) FROM [LMS].[PresentedLessonActivityScore] pas
                WHERE pas.PresentedLessonActivityId = pa.PresentedLessonActivityId AND pas.UserId = @UserId), 2147483647, 0
        FROM [LMS].[PresentedLessonActivity] pa JOIN [LMS].[PresentedLesson] pl ON pl.PresentedLessonId = pa.PresentedLessonId
        WHERE pa.PresentedLessonId = @PresentedLessonId AND pl.BranchId = @BranchId
    )
    SELECT Title, Id, EntityType, Score, GotScore, SUM(GotScore) OVER () AS GotScoreInPtrsentedLesson,
        (SELECT TOP 1 ps.FinalScore FROM [LMS].[PresentedLessonScore] ps
            WHERE ps.PresentedLessonId = @PresentedLessonId AND ps.UserId = @UserId ORDER BY ps.PresentedLessonScoreId DESC) AS PresentedLessonFinalScore,
        (SELECT TOP 1 ps.Score FROM [LMS].[PresentedLessonScore] ps
            WHERE ps.PresentedLessonId = @PresentedLessonId AND ps.UserId = @UserId ORDER BY ps.PresentedLessonScoreId DESC) AS PresentedLessonScore
    FROM Items
    ORDER BY ISNULL(SectionOrder, 0), ISNULL(DetailOrder, 0), EntityType, Id;
END
GO
-- The learning path of a lesson for a user: the visible sections' steps with the user's status and access.
CREATE PROCEDURE [dbo].[Sp_GetLearningPath] @UserId int, @BranchId int, @PresentedLessonId int
AS
BEGIN
    SELECT Title, Id, IsActive, Allowed, StartDate, EndDate, EntityType, Status, Score, Point, SectionTitle, SectionId, SectionDetailId, OrderId, Description
    FROM [dbo].[UserLearningPath]
    WHERE UserId = @UserId AND BranchId = @BranchId AND PresentedLessonId = @PresentedLessonId AND IsVisible = 1
    ORDER BY Position;
END
GO
-- The side bar of a lesson: the learning path's active steps only.
CREATE PROCEDURE [dbo].[Sp_GetSideBarLearningPath] @UserId int, @BranchId int, @PresentedLessonId int
AS
BEGIN
    SELECT Title, Id, IsActive, Allowed, StartDate, EndDate, EntityType, Status, Score, Point, SectionTitle, SectionId, SectionDetailId, OrderId, Description
    FROM [dbo].[UserLearningPath]
    WHERE UserId = @UserId AND BranchId = @BranchId AND PresentedLessonId = @PresentedLessonId AND IsVisible = 1 AND IsActive = 1
    ORDER BY Position;
END
GO
-- The learning path shown before enrolment: the visible sections' steps; IsFree marks the sample steps.
CREATE PROCEDURE [dbo].[Sp_GetTakeCourseLearningPath] @PresentedLessonId int
AS
BEGIN
    SELECT s.SectionTitle, s.SectionId, a.Title, sd.SectionDetailId,
        CAST(CASE WHEN s.IsActive = 1 AND sd.IsActive = 1 THEN 1 ELSE 0 END AS bit) AS IsActive, sd.IsSample AS IsFree,
        a.StartDate, a.EndDate, a.EntityType
    FROM [LearningPath].[Section] s
        JOIN [LearningPath].[SectionDetail] sd ON sd.SectionId = s.SectionId
        JOIN [dbo].[SectionDetailActivity] a ON a.SectionDetailId = sd.SectionDetailId
    WHERE s.PresentedLessonId = @PresentedLessonId AND s.IsVisible = 1
    ORDER BY ISNULL(s.OrderId, 0), s.SectionId, ISNULL(sd.OrderId, 0), sd.SectionDetailId;
END
GO
-- The user's statuses on the lesson's live classes (meetings, Skyroom and Bralenex sessions); the caller
-- counts the user present when one of them is 2 (entered) or 3 (completed).
CREATE PROCEDURE [dbo].[Sp_PresenceAbsence] @BranchId int, @PresentedLessonId int, @UserId int
AS
BEGIN
    SELECT us.Status
    FROM [LMS].[PresentedLesson] pl
        JOIN [LearningPath].[Section] s ON s.PresentedLessonId = pl.PresentedLessonId
        JOIN [LearningPath].[SectionDetail] sd ON sd.SectionId = s.SectionId
        JOIN [dbo].[SectionDetailActivity] a ON a.SectionDetailId = sd.SectionDetailId AND a.EntityType IN (16, 30, 38)
        JOIN [dbo].[UserActivityStatus] us ON us.EntityType = a.EntityType AND us.Id = a.Id AND us.UserId = @UserId
    WHERE pl.PresentedLessonId = @PresentedLessonId AND pl.BranchId = @BranchId;
END
GO
-- The score weight of a lesson as whole-number text: the scores of its learning-path activities and of its
-- own activities added up (no row value when it has none).
CREATE PROCEDURE [dbo].[Sp_GetPresentedLessonScoreWeight] @PresentedLessonId int
AS
BEGIN
    SELECT CAST(CAST(ROUND(SUM(w.Score), 0) AS int) AS nvarchar(20)) AS ScoreWeight
    FROM (SELECT a.Score FROM [LearningPath].[Section] s
            JOIN [LearningPath].[SectionDetail] sd ON sd.SectionId = s.SectionId
            JOIN [dbo].[SectionDetailActivity] a ON a.SectionDetailId = sd.SectionDetailId
        WHERE s.PresentedLessonId = @PresentedLessonId
        UNION ALL
        SELECT pa.Score FROM [LMS].[PresentedLessonActivity] pa WHERE pa.PresentedLessonId = @PresentedLessonId) w;
END
GO
-- The prerequisite steps of a step in a lesson, with the user's entrance on each (null when not entered).
CREATE PROCEDURE [dbo].[Sp_GetSectionDetailPrerequisite] @SectionDetailId int, @PresentedLessonId int, @UserId int
AS
BEGIN
    SELECT a.Title, a.Id, a.SectionDetailId, a.EntityType,
        (SELECT MAX(ue.UserEntranceStatusId) FROM [LearningPath].[UserEntranceStatus] ue
            WHERE ue.SectionDetailId = r.RequiredSectionDetailId AND ue.UserId = @UserId) AS UserEntranceStatusId
    FROM [LearningPath].[SectionDetailPrerequisite] r
        JOIN [LearningPath].[SectionDetail] sd ON sd.SectionDetailId = r.RequiredSectionDetailId
        JOIN [LearningPath].[Section] s ON s.SectionId = sd.SectionId AND s.PresentedLessonId = @PresentedLessonId
        JOIN [dbo].[SectionDetailActivity] a ON a.SectionDetailId = r.RequiredSectionDetailId
    WHERE r.SectionDetailId = @SectionDetailId
    ORDER BY ISNULL(sd.OrderId, 0), sd.SectionDetailId;
END
GO
-- A self exam a user builds on a lesson: an active auto exam of type Self (4) starting now, with
-- @QuestionCount random single or multiple choice questions of the lesson's question bank that allow
-- self estimation (each right answer scores 1). Returns the new exam id.
CREATE PROCEDURE [dbo].[Sp_InsertSelfExam] @Title nvarchar(max), @EntityId int, @Duration int, @ExamDisplayType int,
    @IsRandomQuestionDisplay bit, @IsRandomAnswerDisplay bit, @Creator int, @QuestionCount int
AS
BEGIN
    DECLARE @ExamId int;
    DECLARE @AutoExamId int;
    INSERT INTO [Exam].[Exam] (Title, EntityId, EntityType, Duration, ExamDisplayType, IsRandomQuestionDisplay, IsRandomAnswerDisplay,
        Creator, ExamType, IsAutoExam, IsActive, StartDate, CreateDateTime)
    VALUES (@Title, @EntityId, 2, @Duration, @ExamDisplayType, @IsRandomQuestionDisplay, @IsRandomAnswerDisplay,
        @Creator, 4, 1, 1, GETDATE(), GETDATE());
    SET @ExamId = SCOPE_IDENTITY();
    INSERT INTO [Exam].[AutoExam] (PositivePoint, NegetivePoint, ExamId, CreateDateTime) VALUES (1, 0, @ExamId, GETDATE());
    SET @AutoExamId = SCOPE_IDENTITY();
    INSERT INTO [Exam].[UserAutoExamQuestion] (AutoExamId, UserId, QuestionId, QuestionChoiceType, CreateDateTime)
    SELECT TOP (@QuestionCount) @AutoExamId, @Creator, q.QuestionId, q.ChoiceType, GETDATE()
    FROM [Exam].[Question] q JOIN [Exam].[QuestionStructure] qs ON qs.QuestionStructureId = q.QuestionStructureId
    WHERE qs.EntityType = 2 AND qs.EntityId = @EntityId AND q.IsAllowedForSelfEstimation = 1 AND q.ChoiceType IN (1, 8)
    ORDER BY NEWID();
    SELECT @ExamId AS ExamId;
END
GO
-- Draws the questions of an auto exam for a user (for every student of the exam's lesson when @UserId is
-- null) who has none yet: per AutoExamInfo row, QuestionCount random questions of its structure,
-- difficulty and choice type.
CREATE PROCEDURE [dbo].[Sp_InsertUserAutoExamQuestion] @ExamId int, @UserId int
AS
BEGIN
    INSERT INTO [Exam].[UserAutoExamQuestion] (AutoExamId, UserId, QuestionId, QuestionChoiceType, CreateDateTime)
    SELECT AutoExamId, UserId, QuestionId, ChoiceType, GETDATE()
    FROM (SELECT ae.AutoExamId, u.UserId, q.QuestionId, q.ChoiceType, ai.QuestionCount,
            ROW_NUMBER() OVER (PARTITION BY ai.AutoExamInfoId, u.UserId ORDER BY NEWID()) AS N
        FROM [Exam].[AutoExam] ae
            JOIN [Exam].[Exam] e ON e.ExamId = ae.ExamId
            JOIN [Exam].[AutoExamInfo] ai ON ai.AutoExamId = ae.AutoExamId
            JOIN [Exam].[Question] q ON q.QuestionStructureId = ai.QuestionStructureId
                AND q.DifficultyDegreeId = ai.DifficultyDegreeId AND q.ChoiceType = ai.QuestionChoiceType
            JOIN (SELECT @UserId AS UserId WHERE @UserId IS NOT NULL
                UNION
                SELECT ur.UserId FROM [Exam].[Exam] x
                    JOIN [Membership].[UserRole] ur ON ur.EntityType = x.EntityType AND ur.EntityId = x.EntityId
                    JOIN [Membership].[Role] r ON r.RoleId = ur.RoleId AND r.IsStudent = 1
                WHERE x.ExamId = @ExamId AND @UserId IS NULL) u ON 1 = 1
        WHERE ae.ExamId = @ExamId
            AND NOT EXISTS (SELECT 1 FROM [Exam].[UserAutoExamQuestion] uq WHERE uq.AutoExamId = ae.AutoExamId AND uq.UserId = u.UserId)) d
    WHERE N <= QuestionCount;
END
GO
-- Scores a user's exam and stores it in the user's last ExamScore row (logging the old score), or in a new
-- row whose iteration follows the user's resets. A choice question scores when the chosen choices are
-- exactly the right ones: in a fixed exam the right choices' scores (1 each without one), in an auto exam
-- its PositivePoint, a wrong answer taking off its NegetivePoint; a descriptive question scores what its
-- answer was given.
CREATE PROCEDURE [dbo].[Sp_CalculateExamScore] @ExamId int, @ScoreModifierUserId int, @UserId int
AS
BEGIN
    DECLARE @Score real;
    DECLARE @ExamScoreId int;
    SET @Score = (SELECT ISNULL(SUM(CASE
            WHEN q.ChoiceType = 16 THEN ISNULL(a.DescriptiveScore, 0)
            WHEN a.RightCount + a.WrongCount = 0 THEN 0
            WHEN a.WrongCount = 0 AND a.RightCount = q.RightChoiceCount THEN a.PositivePoint
            ELSE -a.NegetivePoint END), 0)
        FROM (SELECT eq.QuestionId,
                (SELECT COUNT(*) FROM [Exam].[SingleChoiceAnswer] x JOIN [Exam].[SingleChoice] c ON c.SingleChoiceId = x.SingleChoiceId
                    WHERE x.ExamQuestionId = eq.ExamQuestionId AND x.UserId = @UserId AND c.IsCorrect = 1)
                + (SELECT COUNT(*) FROM [Exam].[MultipleChoiceAnswer] x JOIN [Exam].[MultipleChoice] c ON c.MultipleChoiceId = x.MultipleChoiceId
                    WHERE x.ExamQuestionId = eq.ExamQuestionId AND x.UserId = @UserId AND c.IsCorrect = 1) AS RightCount,
                (SELECT COUNT(*) FROM [Exam].[SingleChoiceAnswer] x JOIN [Exam].[SingleChoice] c ON c.SingleChoiceId = x.SingleChoiceId
                    WHERE x.ExamQuestionId = eq.ExamQuestionId AND x.UserId = @UserId AND c.IsCorrect = 0)
                + (SELECT COUNT(*) FROM [Exam].[MultipleChoiceAnswer] x JOIN [Exam].[MultipleChoice] c ON c.MultipleChoiceId = x.MultipleChoiceId
                    WHERE x.ExamQuestionId = eq.ExamQuestionId AND x.UserId = @UserId AND c.IsCorrect = 0) AS WrongCount,
                (SELECT MAX(x.Score) FROM [Exam].[DescriptiveQuestionAnswer] x WHERE x.ExamQuestionId = eq.ExamQuestionId AND x.UserId = @UserId) AS DescriptiveScore,
                (SELECT ISNULL(SUM(ISNULL(c.Score, 1)), 0) FROM [Exam].[SingleChoice] c WHERE c.QuestionId = eq.QuestionId AND c.IsCorrect = 1)
                + (SELECT ISNULL(SUM(ISNULL(c.Score, 1)), 0) FROM [Exam].[MultipleChoice] c WHERE c.QuestionId = eq.QuestionId AND c.IsCorrect = 1) AS PositivePoint,
                CAST(0 AS real) AS NegetivePoint
            FROM [Exam].[ExamQuestion] eq
            WHERE eq.ExamId = @ExamId
            UNION ALL
            SELECT uq.QuestionId,
                (SELECT COUNT(*) FROM [Exam].[UserAutoExamSingleChoiceAnswer] x JOIN [Exam].[SingleChoice] c ON c.SingleChoiceId = x.SingleChoiceId
                    WHERE x.UserAutoExamQuestionId = uq.UserAutoExamQuestionId AND c.IsCorrect = 1)
                + (SELECT COUNT(*) FROM [Exam].[UserAutoExamMultipleChoiceAnswer] x JOIN [Exam].[MultipleChoice] c ON c.MultipleChoiceId = x.MultipleChoiceId
                    WHERE x.UserAutoExamQuestionId = uq.UserAutoExamQuestionId AND c.IsCorrect = 1),
                (SELECT COUNT(*) FROM [Exam].[UserAutoExamSingleChoiceAnswer] x JOIN [Exam].[SingleChoice] c ON c.SingleChoiceId = x.SingleChoiceId
                    WHERE x.UserAutoExamQuestionId = uq.UserAutoExamQuestionId AND c.IsCorrect = 0)
                + (SELECT COUNT(*) FROM [Exam].[UserAutoExamMultipleChoiceAnswer] x JOIN [Exam].[MultipleChoice] c ON c.MultipleChoiceId = x.MultipleChoiceId
                    WHERE x.UserAutoExamQuestionId = uq.UserAutoExamQuestionId AND c.IsCorrect = 0),
                (SELECT MAX(x.Score) FROM [Exam].[UserAutoExamDescriptiveQuestionAnswer] x WHERE x.UserAutoExamQuestionId = uq.UserAutoExamQuestionId),
                ae.PositivePoint, ae.NegetivePoint
            FROM [Exam].[UserAutoExamQuestion] uq JOIN [Exam].[AutoExam] ae ON ae.AutoExamId = uq.AutoExamId
            WHERE ae.ExamId = @ExamId AND uq.UserId = @UserId) a
            JOIN (SELECT QuestionId, ChoiceType,
                    (SELECT COUNT(*) FROM [Exam].[SingleChoice] c WHERE c.QuestionId = x.QuestionId AND c.IsCorrect = 1)
                    + (SELECT COUNT(*) FROM [Exam].[MultipleChoice] c WHERE c.QuestionId = x.QuestionId AND c.IsCorrect = 1) AS RightChoiceCount
                FROM [Exam].[Question] x) q ON q.QuestionId = a.QuestionId);
    SET @ExamScoreId = (SELECT TOP 1 ExamScoreId FROM [Exam].[ExamScore] WHERE ExamId = @ExamId AND UserId = @UserId ORDER BY Iteration DESC);
    IF @ExamScoreId IS NULL
        INSERT INTO [Exam].[ExamScore] (ExamId, UserId, Score, Iteration, ScoreModifierUserId, IsAutomatic, RealScore, RealUserScore, CreateDateTime)
        VALUES (@ExamId, @UserId, @Score, 1 + (SELECT COUNT(*) FROM [Exam].[ExamResetLog] WHERE ExamId = @ExamId AND UserId = @UserId),
            @ScoreModifierUserId, 1, @Score, @Score, GETDATE());
    ELSE
    BEGIN
        INSERT INTO [Exam].[ExamScoreLog] (UserId, ExamScoreId, NewScore, OldScore, CreateDateTime)
        SELECT @ScoreModifierUserId, ExamScoreId, @Score, Score, GETDATE() FROM [Exam].[ExamScore] WHERE ExamScoreId = @ExamScoreId;
        UPDATE [Exam].[ExamScore]
        SET Score = @Score, RealScore = @Score, RealUserScore = @Score, ScoreModifierUserId = @ScoreModifierUserId, IsAutomatic = 1, UpdateDateTime = GETDATE()
        WHERE ExamScoreId = @ExamScoreId;
    END
END
GO
