/*
 * Drives MessageController end to end with signed-in clients of users made by
 * CommunicationData.User. One user sends, and the tests check what each party then sees in the
 * unread count and in the received, sent and archived boxes. The exact counts, single items and
 * empty boxes asserted assume that every user a test gets has no messages yet. Users outside a
 * message get RecordNotFound for its detail, archive and delete.
 */
using System.Text.Json;
using Framework.Enums;
using static Api.Tests.CommunicationData;

namespace Api.Tests;

/// <summary>Sending, the boxes and a message's detail, archive, read flag and deletion, through MessageController.</summary>
[Collection(ApiCollection.Name)]
public class MessageTests(ApiFixture api)
{
    /// <summary>
    /// entityType 1 with entityId 1 addresses the single recipientUserId; the lesson-wide test uses
    /// entityType 2 with the lesson's id instead. Returns the new message's id, taken from the
    /// reply.
    /// </summary>
    private static async Task<int> Send(HttpClient from, int toUserId, string subject, int? parentId = null, int[] attachmentFileIds = null) =>
        (await Post(from, "/api/Message/SendMessage", new { entityType = 1, entityId = 1, recipientUserId = toUserId, subject, body = "Body", parentId, attachmentFileIds }))
        .GetProperty("id").GetInt32();

    /// <summary>
    /// The message ids of one box, in the order the endpoint lists them.
    /// </summary>
    private static async Task<int[]> Box(HttpClient client, string box) =>
        Items(await ApiFixture.GetJson(client, $"/api/Message/{box}")).Select(a => a.GetProperty("messageId").GetInt32()).ToArray();

    private static async Task<int> UnreadCount(HttpClient client) =>
        (await ApiFixture.GetJson(client, "/api/Message/GetUnReadMessageCount")).GetProperty("unReadMessageCount").GetInt32();

    [Fact]
    public async Task A_message_to_one_user_is_in_his_unread_and_received_boxes_and_in_the_senders_box()
    {
        var sender = User(api, "Student").Client;
        var (recipientId, recipient) = User(api, "Student");
        var messageId = await Send(sender, recipientId, "To one");

        // The new recipient has exactly this one message unread.
        Assert.Equal(1, await UnreadCount(recipient));
        Assert.Equal("To one", Items(await ApiFixture.GetJson(recipient, "/api/Message/GetUnReadMessage")).Single().GetProperty("subject").GetString());
        var received = Items(await ApiFixture.GetJson(recipient, "/api/Message/FetchUserReceiveMessage")).Single();
        Assert.Equal((messageId, false), (received.GetProperty("messageId").GetInt32(), received.GetProperty("isRead").GetBoolean()));
        // The sender sees the message only in his sent box; sending puts nothing in his received
        // box.
        Assert.Equal(new[] { messageId }, await Box(sender, "FetchUserSenderMessage"));
        Assert.Empty(await Box(sender, "FetchUserReceiveMessage"));
    }

    [Fact]
    public async Task A_teacher_sends_to_all_of_his_lesson_and_a_student_may_not()
    {
        var lessonId = Lesson(api).LessonId;
        var (teacherId, teacher) = User(api, "Teacher", lessonId);
        var students = new[] { User(api, "Student", lessonId), User(api, "Student", lessonId) };
        // With no recipientUserId, entityType 2 and the lesson id address everyone on the lesson.
        // The same body is reused for the student's attempt below.
        var toAll = new { entityType = 2, entityId = lessonId, subject = "To all", body = "Body" };

        var messageId = (await Post(teacher, "/api/Message/SendMessage", toAll)).GetProperty("id").GetInt32();
        foreach (var (_, student) in students)
        {
            Assert.Equal(new[] { messageId }, await Box(student, "FetchUserReceiveMessage"));
            Assert.Equal(1, await UnreadCount(student));
        }
        // The teacher is on the lesson but does not receive his own message.
        Assert.Empty(await Box(teacher, "FetchUserReceiveMessage"));
        // A student on the same lesson is refused with AccessDenied.
        Assert.Equal((int)EBaseMessageStatusCode.AccessDenied, Status(await Post(students[0].Client, "/api/Message/SendMessage", toAll)));
    }

    [Fact]
    public async Task The_detail_shows_the_message_with_its_replies_to_its_users_only_and_marks_it_read()
    {
        var (senderId, sender) = User(api, "Student");
        var (recipientId, recipient) = User(api, "Student");
        var messageId = await Send(sender, recipientId, "Question");
        // The recipient's reply to the question (parentId), carrying attachment file ids 7 and 8.
        var answerId = await Send(recipient, senderId, "Answer", messageId, [7, 8]);

        var detail = await ApiFixture.GetJson(recipient, $"/api/Message/GetMessageDetail?messageId={messageId}&messageType={(int)EMessageType.Received}");
        Assert.Equal(new[] { "Question", "Answer" }, Items(detail).Select(a => a.GetProperty("subject").GetString()));
        // Order sorts the tuples, so the order in which attachments are listed does not matter;
        // both belong to the answer, not the question.
        Assert.Equal(new[] { (answerId, 7), (answerId, 8) }, Items(detail, "attachments")
            .Select(a => (a.GetProperty("messageId").GetInt32(), a.GetProperty("attachmentFileId").GetInt32())).Order());
        // Reading the detail cleared the recipient's one unread message, the question; the answer
        // went to the sender.
        Assert.Equal(0, await UnreadCount(recipient));
        var stranger = User(api, "Student").Client;
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound,
            Status(await ApiFixture.GetJson(stranger, $"/api/Message/GetMessageDetail?messageId={messageId}&messageType={(int)EMessageType.Received}")));
    }

    [Fact]
    public async Task A_received_message_is_archived_marked_read_and_deleted_by_its_recipient_only()
    {
        var sender = User(api, "Student").Client;
        var (recipientId, recipient) = User(api, "Student");
        var messageId = await Send(sender, recipientId, "Archive me");
        var stranger = User(api, "Student").Client;

        // The stranger's attempt comes first and is refused with RecordNotFound rather than
        // AccessDenied.
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, Status(await Post(stranger, "/api/Message/MessageArchive", new { messageId })));
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Post(recipient, "/api/Message/MessageArchive", new { messageId })));
        Assert.Empty(await Box(recipient, "FetchUserReceiveMessage"));
        Assert.Equal(new[] { messageId }, await Box(recipient, "FetchUserArchivedMessage"));

        // The read flag is set by category, Archived here, since the message has left the received
        // box.
        await Post(recipient, "/api/Message/UpdateIsReadMessage", new { messageId, messageCategory = (int)EMessageCategory.Archived, isRead = true });
        Assert.True(Items(await ApiFixture.GetJson(recipient, "/api/Message/FetchUserArchivedMessage")).Single().GetProperty("isRead").GetBoolean());

        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, Status(await Post(stranger, "/api/Message/DeleteMessage", new { messageId })));
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await Post(recipient, "/api/Message/DeleteMessage", new { messageId })));
        // Deleting removes the message from the recipient's archive but not from the sender's sent
        // box.
        Assert.Empty(await Box(recipient, "FetchUserArchivedMessage"));
        Assert.Equal(new[] { messageId }, await Box(sender, "FetchUserSenderMessage"));
    }
}
