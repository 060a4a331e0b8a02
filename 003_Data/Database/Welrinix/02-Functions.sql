-- Welrinix: views and dbo functions the 003_Data repositories and procedures read.
-- Entity type numbers are those of 006 EntityType, as the raw SQL in 003_Data uses them:
-- Branch 1, PresentedLesson 2, AttachmentFile 5, Topic 8, Project 9, Practice 10, Scorm 14, Exam 15,
-- VirtualClass (meeting) 16, Content 23, Survey 24, Skyroom 30, H5P 32, PresentedLessonActivity 36, Citra (Bralenex) 38.
-- Activity status 3 is Completed (Framework EActivityStatus.Completed / Done).

-- Take courses that are active, open now and not full.
CREATE VIEW [dbo].[OpenTakeCourse] AS
SELECT tc.*
FROM [LMS].[TakeCourse] tc
WHERE tc.IsActive = 1
    AND (tc.StartDate IS NULL OR tc.StartDate <= GETDATE())
    AND (tc.EndDate IS NULL OR tc.EndDate > GETDATE())
    AND (SELECT COUNT(*) FROM [LMS].[UserTakeCourse] utc WHERE utc.TakeCourseId = tc.TakeCourseId) < tc.Capacity
GO
-- The one activity each section detail of a learning path stands for.
CREATE VIEW [dbo].[SectionDetailActivity] AS
SELECT sd.SectionDetailId, a.AttachmentFileId AS Id, 5 AS EntityType, a.FileTitle AS Title, a.StartDate, a.EndDate, a.Score, a.CreateDateTime
FROM [LearningPath].[SectionDetailAttachmentFile] sd JOIN [Attachment].[AttachmentFile] a ON a.AttachmentFileId = sd.AttachmentFileId
UNION ALL
SELECT sd.SectionDetailId, e.ExamId, 15, e.Title, e.StartDate, e.EndDate, e.Score, e.CreateDateTime
FROM [LearningPath].[SectionDetailExam] sd JOIN [Exam].[Exam] e ON e.ExamId = sd.ExamId
UNION ALL
SELECT sd.SectionDetailId, p.PracticeId, 10, p.Title, p.StartDate, p.EndDate, p.Score, p.CreateDateTime
FROM [LearningPath].[SectionDetailPractice] sd JOIN [Practice].[Practice] p ON p.PracticeId = sd.PracticeId
UNION ALL
SELECT sd.SectionDetailId, p.ProjectId, 9, p.Title, p.StartDate, p.EndDate, p.Score, p.CreateDateTime
FROM [LearningPath].[SectionDetailProject] sd JOIN [Project].[Project] p ON p.ProjectId = sd.ProjectId
UNION ALL
SELECT sd.SectionDetailId, s.ScormId, 14, s.ScormTitle, s.StartDate, s.EndDate, s.Score, s.CreateDateTime
FROM [LearningPath].[SectionDetailScorm] sd JOIN [Scorm].[Scorm] s ON s.ScormId = sd.ScormId
UNION ALL
SELECT sd.SectionDetailId, s.SurveyId, 24, s.Title, s.StartDate, s.EndDate, s.Score, s.CreateDateTime
FROM [LearningPath].[SectionDetailSurvey] sd JOIN [Survey].[Survey] s ON s.SurveyId = sd.SurveyId
UNION ALL
SELECT sd.SectionDetailId, t.TopicId, 8, t.Title, t.StartDate, t.EndDate, t.Score, t.CreateDateTime
FROM [LearningPath].[SectionDetailTopic] sd JOIN [Forum].[Topic] t ON t.TopicId = sd.TopicId
UNION ALL
SELECT m.SectionDetailId, m.SectionDetailMeetingId, 16, m.Title,
    (SELECT MIN(ms.StartDate) FROM [LearningPath].[SectionDetailMeetingSession] ms WHERE ms.SectionDetailMeetingId = m.SectionDetailMeetingId),
    (SELECT MAX(DATEADD(minute, ms.Duration, ms.StartDate)) FROM [LearningPath].[SectionDetailMeetingSession] ms WHERE ms.SectionDetailMeetingId = m.SectionDetailMeetingId),
    m.Score, m.CreateDateTime
FROM [LearningPath].[SectionDetailMeeting] m
UNION ALL
SELECT s.SectionDetailId, s.SectionDetailSkyroomSessionId, 30, s.Title, s.StartDate, DATEADD(minute, s.Duration, s.StartDate), s.Score, s.CreateDateTime
FROM [Skyroom].[SectionDetailSkyroomSession] s
UNION ALL
SELECT s.SectionDetailId, s.SectionDetailBralenexSessionId, 38, s.Title, s.StartDate, DATEADD(minute, s.Duration, s.StartDate), s.Score, s.CreateDateTime
FROM [Bralenex].[SectionDetailBralenexSession] s
UNION ALL
SELECT c.SectionDetailId, c.ContentId, 23, c.Title, c.StartDate, c.EndDate, c.Score, c.CreateDateTime FROM [Attachment].[Content] c
UNION ALL
SELECT h.SectionDetailId, h.H5PId, 32, h.Title, h.StartDate, h.EndDate, h.Score, h.CreateDateTime FROM [H5P].[H5P] h
GO
-- A user's status on each activity (the Status columns of the *ActivityStatus tables).
CREATE VIEW [dbo].[UserActivityStatus] AS
SELECT 5 AS EntityType, AttachmentFileId AS Id, UserId, Status FROM [Attachment].[AttachmentActivityStatus]
UNION ALL SELECT 15, ExamId, UserId, Status FROM [Exam].[ExamActivityStatus]
UNION ALL SELECT 10, PracticeId, UserId, Status FROM [Practice].[PracticeActivityStatus]
UNION ALL SELECT 9, ProjectId, UserId, Status FROM [Project].[ProjectActivityStatus]
UNION ALL SELECT 14, ScormId, UserId, Status FROM [Scorm].[ScormActivityStatus]
UNION ALL SELECT 24, SurveyId, UserId, Status FROM [Survey].[SurveyActivityStatus]
UNION ALL SELECT 8, TopicId, UserId, Status FROM [Forum].[TopicActivityStatus]
UNION ALL SELECT 16, SectionDetailMeetingId, UserId, Status FROM [LearningPath].[SectionDetailMeetingActivityStatus]
UNION ALL SELECT 30, SectionDetailSkyroomSessionId, UserId, Status FROM [Skyroom].[SectionDetailSkyroomActivityStatus]
UNION ALL SELECT 38, SectionDetailBralenexSessionId, UserId, Status FROM [Bralenex].[SectionDetailBralenexActivityStatus]
UNION ALL SELECT 23, ContentId, UserId, Status FROM [Attachment].[ContentActivityStatus]
UNION ALL SELECT 32, H5PId, UserId, Status FROM [H5P].[H5PActivityStatus]
GO
-- A user's score on each activity; an exam counts with its last iteration.
CREATE VIEW [dbo].[UserActivityScore] AS
SELECT 5 AS EntityType, AttachmentFileId AS Id, UserId, Score FROM [Attachment].[AttachmentFileScore]
UNION ALL SELECT 15, es.ExamId, es.UserId, es.Score FROM [Exam].[ExamScore] es
    WHERE es.Iteration = (SELECT MAX(x.Iteration) FROM [Exam].[ExamScore] x WHERE x.ExamId = es.ExamId AND x.UserId = es.UserId)
UNION ALL SELECT 10, pa.PracticeId, pa.UserId, pas.Score FROM [Practice].[PracticeAnswerScore] pas
    JOIN [Practice].[PracticeAnswer] pa ON pa.PracticeAnswerId = pas.PracticeAnswerId
UNION ALL SELECT 9, ProjectId, UserId, Score FROM [Project].[ProjectScore]
UNION ALL SELECT 14, ScormId, UserId, Score FROM [Scorm].[ScormScore]
UNION ALL SELECT 24, SurveyId, UserId, Score FROM [Survey].[SurveyScore]
UNION ALL SELECT 8, TopicId, UserId, Score FROM [Forum].[TopicScore]
UNION ALL SELECT 16, SectionDetailMeetingId, UserId, Score FROM [LearningPath].[SectionDetailMeetingScore]
UNION ALL SELECT 30, SectionDetailSkyroomSessionId, UserId, Score FROM [Skyroom].[SectionDetailSkyroomScore]
UNION ALL SELECT 38, SectionDetailBralenexSessionId, UserId, Score FROM [Bralenex].[SectionDetailBralenexScore]
UNION ALL SELECT 23, ContentId, UserId, Score FROM [Attachment].[ContentScore]
UNION ALL SELECT 32, H5PId, UserId, Score FROM [H5P].[H5PScore]
GO
-- The learning path of every lesson a user is enrolled in, in order, with the user's status and whether
-- the user may open each step: the section and detail are active and the user jumped or entered there
-- already, or the point/score gates are met and, by the lesson's ConditionType, every earlier step
-- (2, sequential) or every prerequisite (3) is completed.
CREATE VIEW [dbo].[UserLearningPath] AS
WITH Steps AS (
    SELECT ur.UserId, pl.BranchId, pl.PresentedLessonId, pl.PresentedLessonTitle, pl.ConditionType,
        s.SectionId, s.SectionTitle, s.IsVisible, sd.SectionDetailId, ISNULL(sd.OrderId, 0) AS OrderId, sd.Description,
        sd.IsSample, sd.RequiredPoint, sd.RequiredScore, CAST(sd.CompletionPoint AS real) AS Point,
        CAST(CASE WHEN s.IsActive = 1 AND sd.IsActive = 1 THEN 1 ELSE 0 END AS bit) AS IsActive,
        a.Id, a.EntityType, a.Title, a.StartDate, a.EndDate, a.Score, a.CreateDateTime, us.Status,
        ROW_NUMBER() OVER (PARTITION BY ur.UserId, pl.PresentedLessonId
            ORDER BY ISNULL(s.OrderId, 0), s.SectionId, ISNULL(sd.OrderId, 0), sd.SectionDetailId) AS Position
    FROM (SELECT DISTINCT UserId, EntityId FROM [Membership].[UserRole] WHERE EntityType = 2) ur
        JOIN [LMS].[PresentedLesson] pl ON pl.PresentedLessonId = ur.EntityId
        JOIN [LearningPath].[Section] s ON s.PresentedLessonId = pl.PresentedLessonId
        JOIN [LearningPath].[SectionDetail] sd ON sd.SectionId = s.SectionId
        JOIN [dbo].[SectionDetailActivity] a ON a.SectionDetailId = sd.SectionDetailId
        LEFT JOIN [dbo].[UserActivityStatus] us ON us.EntityType = a.EntityType AND us.Id = a.Id AND us.UserId = ur.UserId
)
SELECT st.*, CAST(CASE WHEN st.IsActive = 1 AND (
        EXISTS (SELECT 1 FROM [LearningPath].[SectionDetailJump] j WHERE j.SectionDetailId = st.SectionDetailId AND j.UserId = st.UserId AND j.IsEnabled = 1)
        OR EXISTS (SELECT 1 FROM [LearningPath].[UserEntranceStatus] ue WHERE ue.SectionDetailId = st.SectionDetailId AND ue.UserId = st.UserId)
        OR ((st.RequiredPoint IS NULL OR st.RequiredPoint <= (SELECT ISNULL(SUM(pp.Point), 0) FROM [LMS].[PresentedLessonPoint] pp
                WHERE pp.PresentedLessonId = st.PresentedLessonId AND pp.UserId = st.UserId))
            AND (st.RequiredScore IS NULL OR st.RequiredScore <= (SELECT ISNULL(MAX(ps.Score), 0) FROM [LMS].[PresentedLessonScore] ps
                WHERE ps.PresentedLessonId = st.PresentedLessonId AND ps.UserId = st.UserId))
            AND NOT (st.ConditionType = 2 AND EXISTS (SELECT 1 FROM Steps p
                WHERE p.UserId = st.UserId AND p.PresentedLessonId = st.PresentedLessonId AND p.Position < st.Position AND ISNULL(p.Status, 0) <> 3))
            AND NOT (st.ConditionType = 3 AND EXISTS (SELECT 1 FROM [LearningPath].[SectionDetailPrerequisite] r
                JOIN Steps p ON p.SectionDetailId = r.RequiredSectionDetailId AND p.UserId = st.UserId
                WHERE r.SectionDetailId = st.SectionDetailId AND ISNULL(p.Status, 0) <> 3)))
    ) THEN 1 ELSE 0 END AS bit) AS Allowed
FROM Steps st
GO
-- The cartable: the open, not yet completed tasks (exams, practices, projects, surveys, topics and
-- classes) of the active lessons a user is enrolled in.
CREATE VIEW [dbo].[GetCartableActivities] AS
SELECT UserId, BranchId, Title, Id, SectionDetailId, PresentedLessonTitle, PresentedLessonId, EntityType, StartDate, EndDate, CreateDateTime
FROM [dbo].[UserLearningPath] lp
WHERE lp.IsActive = 1 AND lp.IsVisible = 1
    AND lp.EntityType IN (8, 9, 10, 15, 16, 24, 30, 38)
    AND ISNULL(lp.Status, 0) <> 3
    AND (lp.EndDate IS NULL OR lp.EndDate >= GETDATE())
    AND EXISTS (SELECT 1 FROM [LMS].[PresentedLesson] pl WHERE pl.PresentedLessonId = lp.PresentedLessonId AND pl.IsActive = 1)
GO
-- Splits a delimited list into one row per non-empty item.
CREATE FUNCTION [dbo].[CSVToTable] (@List nvarchar(max), @Delimiter nvarchar(10))
RETURNS TABLE
AS
RETURN
WITH Items (Item, Rest) AS (
    SELECT LEFT(@List, CHARINDEX(@Delimiter, @List + @Delimiter) - 1),
        SUBSTRING(@List + @Delimiter, CHARINDEX(@Delimiter, @List + @Delimiter) + LEN(@Delimiter), LEN(@List) + LEN(@Delimiter))
    WHERE ISNULL(@List, '') <> ''
    UNION ALL
    SELECT LEFT(Rest, CHARINDEX(@Delimiter, Rest) - 1), SUBSTRING(Rest, CHARINDEX(@Delimiter, Rest) + LEN(@Delimiter), LEN(Rest))
    FROM Items WHERE Rest <> ''
)
SELECT LTRIM(RTRIM(Item)) AS Item FROM Items WHERE LTRIM(RTRIM(Item)) <> ''
GO
-- The teachers of each lesson (by the teacher role's branch), comma separated, for every language and both ways
-- of naming: the first and last name in that language (Translation keys 1 and 2 on the user's ResourceId), else
-- the user's own names (language 0: always the own names); with UseUserName 1 a teacher lacking either name is
-- shown by user name, with 0 left out.
CREATE VIEW [dbo].[PresentedLessonTeacherNames] AS
WITH Named AS (
    SELECT t.PresentedLessonId, t.BranchId, l.LanguageId, f.UseUserName, t.UserId, t.Username,
        ISNULL(tf.Value, t.FirstName) AS FirstName, ISNULL(tl.Value, t.LastName) AS LastName
    FROM (SELECT DISTINCT ur.EntityId AS PresentedLessonId, r.BranchId, u.UserId, u.Username, u.FirstName, u.LastName, u.ResourceId
            FROM [Membership].[UserRole] ur JOIN [Membership].[Role] r ON r.RoleId = ur.RoleId AND r.IsTeacher = 1
                JOIN [Membership].[User] u ON u.UserId = ur.UserId
            WHERE ur.EntityType = 2) t
        CROSS JOIN (SELECT LanguageId FROM [Language].[Language] UNION SELECT 0) l
        CROSS JOIN (SELECT 0 AS UseUserName UNION SELECT 1) f
        LEFT JOIN [Language].[Translation] tf ON tf.ResourceId = t.ResourceId AND tf.LanguageId = l.LanguageId AND tf.TranslateKey = 1
        LEFT JOIN [Language].[Translation] tl ON tl.ResourceId = t.ResourceId AND tl.LanguageId = l.LanguageId AND tl.TranslateKey = 2
), Items AS (
    SELECT PresentedLessonId, BranchId, LanguageId, UseUserName,
        ROW_NUMBER() OVER (PARTITION BY PresentedLessonId, BranchId, LanguageId, UseUserName ORDER BY UserId) AS N,
        CASE WHEN ISNULL(FirstName, '') = '' OR ISNULL(LastName, '') = '' THEN Username ELSE FirstName + ' ' + LastName END AS Name
    FROM Named
    WHERE UseUserName = 1 OR (ISNULL(FirstName, '') <> '' AND ISNULL(LastName, '') <> '')
), Joined AS (
    SELECT PresentedLessonId, BranchId, LanguageId, UseUserName, N, CAST(Name AS nvarchar(max)) AS Names FROM Items WHERE N = 1
    UNION ALL
    SELECT i.PresentedLessonId, i.BranchId, i.LanguageId, i.UseUserName, i.N, j.Names + ', ' + i.Name
    FROM Joined j JOIN Items i ON i.PresentedLessonId = j.PresentedLessonId AND i.BranchId = j.BranchId
        AND i.LanguageId = j.LanguageId AND i.UseUserName = j.UseUserName AND i.N = j.N + 1
)
SELECT PresentedLessonId, BranchId, LanguageId, UseUserName, Names
FROM Joined j
WHERE NOT EXISTS (SELECT 1 FROM Items i WHERE i.PresentedLessonId = j.PresentedLessonId AND i.BranchId = j.BranchId
    AND i.LanguageId = j.LanguageId AND i.UseUserName = j.UseUserName AND i.N > j.N)
GO
-- The category titles (in category order) and the tag titles of each lesson, comma separated.
CREATE VIEW [dbo].[PresentedLessonCategoryTitles] AS
WITH Items AS (
    SELECT plc.PresentedLessonId, ROW_NUMBER() OVER (PARTITION BY plc.PresentedLessonId ORDER BY c.OrderId, c.CategoryId) AS N, c.Title
    FROM [LMS].[PresentedLessonCategory] plc JOIN [LMS].[Category] c ON c.CategoryId = plc.CategoryId
), Joined AS (
    SELECT PresentedLessonId, N, CAST(Title AS nvarchar(max)) AS Titles FROM Items WHERE N = 1
    UNION ALL
    SELECT i.PresentedLessonId, i.N, j.Titles + ', ' + i.Title FROM Joined j JOIN Items i ON i.PresentedLessonId = j.PresentedLessonId AND i.N = j.N + 1
)
SELECT PresentedLessonId, Titles FROM Joined j
WHERE NOT EXISTS (SELECT 1 FROM Items i WHERE i.PresentedLessonId = j.PresentedLessonId AND i.N > j.N)
GO
CREATE VIEW [dbo].[PresentedLessonTagTitles] AS
WITH Items AS (
    SELECT plt.PresentedLessonId, ROW_NUMBER() OVER (PARTITION BY plt.PresentedLessonId ORDER BY t.TagId) AS N, t.Title
    FROM [LMS].[PresentedLessonTag] plt JOIN [LMS].[Tag] t ON t.TagId = plt.TagId
), Joined AS (
    SELECT PresentedLessonId, N, CAST(Title AS nvarchar(max)) AS Titles FROM Items WHERE N = 1
    UNION ALL
    SELECT i.PresentedLessonId, i.N, j.Titles + ', ' + i.Title FROM Joined j JOIN Items i ON i.PresentedLessonId = j.PresentedLessonId AND i.N = j.N + 1
)
SELECT PresentedLessonId, Titles FROM Joined j
WHERE NOT EXISTS (SELECT 1 FROM Items i WHERE i.PresentedLessonId = j.PresentedLessonId AND i.N > j.N)
GO
-- The teachers of a lesson, named in the given language (a language the branch lacks: the users' own names).
CREATE FUNCTION [dbo].[GetTeachersFullName] (@PresentedLessonId int, @BranchId int, @LanguageId int, @UseUserName bit)
RETURNS nvarchar(max)
AS
BEGIN
    RETURN (SELECT Names FROM [dbo].[PresentedLessonTeacherNames]
        WHERE PresentedLessonId = @PresentedLessonId AND BranchId = @BranchId AND UseUserName = @UseUserName
            AND LanguageId = CASE WHEN EXISTS (SELECT 1 FROM [Language].[Language] WHERE LanguageId = @LanguageId) THEN @LanguageId ELSE 0 END);
END
GO
-- The teachers of a lesson by their own names, falling back to the user name.
CREATE FUNCTION [dbo].[GetTeacherInfo] (@PresentedLessonId int)
RETURNS nvarchar(max)
AS
BEGIN
    RETURN (SELECT n.Names FROM [dbo].[PresentedLessonTeacherNames] n JOIN [LMS].[PresentedLesson] pl
            ON pl.PresentedLessonId = n.PresentedLessonId AND pl.BranchId = n.BranchId
        WHERE n.PresentedLessonId = @PresentedLessonId AND n.LanguageId = 0 AND n.UseUserName = 1);
END
GO
CREATE FUNCTION [dbo].[GetPresentedLessonCategory] (@PresentedLessonId int)
RETURNS nvarchar(max)
AS
BEGIN
    RETURN (SELECT Titles FROM [dbo].[PresentedLessonCategoryTitles] WHERE PresentedLessonId = @PresentedLessonId);
END
GO
CREATE FUNCTION [dbo].[GetPresentedLessonTags] (@PresentedLessonId int)
RETURNS nvarchar(max)
AS
BEGIN
    RETURN (SELECT Titles FROM [dbo].[PresentedLessonTagTitles] WHERE PresentedLessonId = @PresentedLessonId);
END
GO
-- The lowest price among the lesson's open take courses (0 when none).
CREATE FUNCTION [dbo].[GetTakeCoursePrice] (@PresentedLessonId int)
RETURNS real
AS
BEGIN
    RETURN (SELECT ISNULL(MIN(Price), 0) FROM [dbo].[OpenTakeCourse] WHERE PresentedLessonId = @PresentedLessonId);
END
GO
-- The price to show of the lesson's cheapest open take course.
CREATE FUNCTION [dbo].[GetTakeCoursePriceToShow] (@PresentedLessonId int)
RETURNS real
AS
BEGIN
    RETURN (SELECT TOP 1 PriceToShow FROM [dbo].[OpenTakeCourse] WHERE PresentedLessonId = @PresentedLessonId
        ORDER BY ISNULL(Price, 0), TakeCourseId);
END
GO
