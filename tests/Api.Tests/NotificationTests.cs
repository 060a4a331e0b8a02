/*
 * Seeds notifications straight into the Vita database, then checks through NotificationController
 * that a user lists, opens and marks read only his own. Operation 9001 is inserted only if
 * missing, so repeated runs share one row. Of the three notifications, two are for the user and
 * one for another; each gets its id from SCOPE_IDENTITY.
 */
using System.Text.Json;
using Dapper;
using Framework.Enums;
using static Api.Tests.CommunicationData;

namespace Api.Tests;

/// <summary>A user's system notifications (NotificationController over Framework's NotificationManager, the Vita tables).</summary>
[Collection(ApiCollection.Name)]
public class NotificationTests(ApiFixture api)
{
    [Fact]
    public async Task Notifications_are_listed_opened_and_marked_read_for_their_user_only()
    {
        var (userId, user) = User(api, "Student");
        var (otherId, other) = User(api, "Student");
        int[] ids;
        using (var connection = api.Open("Vita"))
        {
            connection.Execute("""
                INSERT INTO Notification.Operation (OperationId, Template, OperationTypeId, LanguageId, SystemTypeId)
                SELECT 9001, 'Your lesson begins', 4, 1, 1 WHERE NOT EXISTS (SELECT 1 FROM Notification.Operation WHERE OperationId = 9001)
                """);
            ids = new[] { userId, userId, otherId }.Select(id => connection.QuerySingle<int>("""
                INSERT INTO Notification.Notification (BranchId, UserId, NotificationTypeId, OperationId, SystemTypeId, IsRead, CreateDateTime)
                VALUES (1, @id, 3, 9001, 1, 0, GETDATE());
                SELECT CAST(SCOPE_IDENTITY() AS int);
                """, new { id })).ToArray();
        }
        // Page size 5 holds both of the user's notifications on page 1.
        var list = () => ApiFixture.GetJson(user, "/api/Notification/FetchNotification?pageSize=5&pageNumber=1");

        var notifications = await list();
        Assert.Equal((2, 2), (notifications.GetProperty("totalCount").GetInt32(), notifications.GetProperty("unReadCount").GetInt32()));
        // The list is newest first: the second insert comes before the first.
        Assert.Equal(new[] { ids[1], ids[0] }, Items(notifications).Select(a => a.GetProperty("notificationId").GetInt32()));
        Assert.Equal("your lesson begins", Items(notifications).First().GetProperty("template").GetString());

        // Opening a notification marks it read, so the unread count drops from 2 to 1. The other
        // user gets RecordNotFound, read from a top-level statusCode rather than from
        // messageResponse.
        var info = await ApiFixture.GetJson(user, $"/api/Notification/GetNotificationInfo?notificationId={ids[0]}");
        Assert.Equal((4, true), (info.GetProperty("operationTypeId").GetInt32(), info.GetProperty("isRead").GetBoolean()));
        Assert.Equal(1, (await list()).GetProperty("unReadCount").GetInt32());
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound,
            (await ApiFixture.GetJson(other, $"/api/Notification/GetNotificationInfo?notificationId={ids[0]}")).GetProperty("statusCode").GetInt32());

        // Marks every one of the user's notifications read and leaves the other user's one unread.
        await ApiFixture.GetJson(user, "/api/Notification/UpdateIsRead");
        Assert.Equal(0, (await list()).GetProperty("unReadCount").GetInt32());
        Assert.Equal(1, (await ApiFixture.GetJson(other, "/api/Notification/FetchNotification")).GetProperty("unReadCount").GetInt32());
    }
}
