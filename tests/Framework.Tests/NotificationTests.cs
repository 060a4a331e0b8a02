using System.Data.SqlClient;
using Caldabex.LMS.Framework.Notification.Enum;
using Dapper;
using Framework.Notification;
using Framework.Setting;
using SqlServerStandIn;
using Xunit;

/// <summary>
/// Joins the non-parallel collection because it changes process environment variables.
/// </summary>
[Collection(nameof(SettingTests))]
public class NotificationTests
{
    [Fact]
    public void NotificationsArePagedWithTheirTemplatesFilledAndCanBeMarkedRead()
    {
        using var server = new TdsServer();
        server.Start();
        using var vita = new SqlConnection(server.ConnectionString("Vita"));
        vita.Execute(@"CREATE SCHEMA Notification
GO
CREATE SCHEMA log
GO
CREATE TABLE Notification.Notification (NotificationId int IDENTITY PRIMARY KEY, BranchId int, UserId int, NotificationTypeId int,
  OperationId int, JsonParams nvarchar(max), SystemTypeId int, IsRead bit, CreateDateTime datetime)
GO
CREATE TABLE Notification.Operation (OperationId int PRIMARY KEY, Template nvarchar(max), OperationTypeId int, LanguageId int, SystemTypeId int)
GO
CREATE TABLE Notification.OperationTemplateOrder (OperationTemplateOrderId int PRIMARY KEY, OperationId int, OrderNumber int,
  EntityTypeId int, FilterByColumnName nvarchar(100), ShowByColumnName nvarchar(100), DefaultValue nvarchar(100))
GO
CREATE TABLE Notification.Link (LinkId int PRIMARY KEY, LinkTemplate nvarchar(max), Description nvarchar(max))
GO
CREATE TABLE log.EntityType (EntityTypeId int PRIMARY KEY, TableName nvarchar(100))
GO
INSERT INTO Notification.Operation VALUES (7, 'Lesson {1} starts |link-3|', 2, 1, 1)
INSERT INTO Notification.OperationTemplateOrder VALUES (1, 7, 1, 2, 'PresentedLessonId', 'PresentedLessonTitle', NULL)
INSERT INTO Notification.Link VALUES (3, '/lesson/{PresentedLessonId}', NULL)
INSERT INTO log.EntityType VALUES (2, 'LMS.PresentedLesson')");
        // Dapper runs the insert once per element, giving three unread rows for user 5: the first
        // two with type 3 and the last with type 2.
        vita.Execute("INSERT INTO Notification.Notification (BranchId, UserId, NotificationTypeId, OperationId, JsonParams, SystemTypeId, IsRead, CreateDateTime) VALUES (1, 5, @type, 7, @json, 1, 0, @at)",
            Enumerable.Range(0, 3).Select(i => new { type = i < 2 ? 3 : 2, json = "[{\"OrderNumber\":1,\"Value\":40}]", at = new DateTime(2024, 5, 1) }));
        using var welrinix = new SqlConnection(server.ConnectionString("Welrinix"));
        welrinix.Execute("CREATE SCHEMA LMS\nGO\nCREATE TABLE LMS.PresentedLesson (PresentedLessonId int PRIMARY KEY, PresentedLessonTitle nvarchar(100))\nGO\nINSERT INTO LMS.PresentedLesson VALUES (40, 'Algebra')");

        Environment.SetEnvironmentVariable("SANDBOX_DataBaseConnectionInfo__Vita", server.ConnectionString("Vita"));
        Environment.SetEnvironmentVariable("SANDBOX_DataBaseConnectionInfo__Welrinix", server.ConnectionString("Welrinix"));
        try
        {
            SandBoxManager.Reload();
            var manager = new NotificationManager();

            var page = manager.FetchNotification(ENotificationType.System, 1, 5, 1, 2);
            // Only two of the three rows count, matching the two inserted with type 3; one item on
            // page 2 gives two pages.
            Assert.Equal((2, 2, 2, 2), (page.TotalCount, page.PageCount, page.UnReadCount, page.PageNumber));
            // The {1} slot takes the title of lesson 40, found through the ordering row, and
            // |link-3| becomes link 3 with {PresentedLessonId} set to 40. The expected text is
            // lowercased, with spaces around the filled value.
            Assert.Equal("lesson  algebra  starts /lesson/40", Assert.Single(page.Items).Template);

            // User 6 does not own the notification, so nothing comes back; the owner's lookup
            // comes back read, which drops the unread count to 1.
            Assert.Null(manager.GetNotificationInfo(1, page.Items[0].NotificationId, 6));
            Assert.True(manager.GetNotificationInfo(1, page.Items[0].NotificationId, 5).IsRead);
            Assert.Equal(1, manager.FetchNotification(ENotificationType.System, 1, 5, 5, 1).UnReadCount);
            // A null notification id marks user 5's remaining notifications read, as the zero
            // count then shows.
            manager.UpdateIsRead(1, null, 5);
            Assert.Equal(0, manager.FetchNotification(ENotificationType.System, 1, 5, 5, 1).UnReadCount);
        }
        finally
        {
            Environment.SetEnvironmentVariable("SANDBOX_DataBaseConnectionInfo__Vita", null);
            Environment.SetEnvironmentVariable("SANDBOX_DataBaseConnectionInfo__Welrinix", null);
            SandBoxManager.Reload();
        }
    }
}
