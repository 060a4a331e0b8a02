using Dapper;
using Data.Message.Message.Dtos;
using Data.Repository;
using Framework.Enums;
using Framework.Helper;

namespace Data.Message.Message;

/// <summary>
/// Messages and their per-user state: a message has one sender row (UserSenderMessageBox) and one
/// recipient row per recipient (UserRecipientMessageBox), each with its own read, archive and
/// delete flags.
/// </summary>
public class MessageRepository : GenericRepository<Model.Message.Message, int>, IMessageRepository
{
    /// <summary>
    /// The columns of GetReplayMessageItem: each message with its sender.
    /// </summary>
    internal const string MessageWithSender = @"select m.MessageId, m.ParentId, m.Subject, m.Body, m.EntityType, m.EntityId, m.CreateDateTime,
              s.UserId as SenderUserId, u.FirstName as SenderFirstName, u.LastName as SenderLastName{0}
              from [Message].[Message] m
              inner join [Message].[UserSenderMessageBox] s on s.MessageId=m.MessageId
              inner join [Membership].[User] u on u.UserId=s.UserId ";

    /// <summary>
    /// The message and its replies, oldest first, when the user sent or received the message;
    /// otherwise an empty list.
    /// </summary>
    public List<GetReplayMessageItem> GetReplayMessage(int userId, int messageId)
    {
        using var connection = GetConnection;
        return connection.Query<GetReplayMessageItem>(string.Format(MessageWithSender, "") + @"
              where (m.MessageId=@MessageId or m.ParentId=@MessageId)
              and (exists (select 1 from [Message].[UserSenderMessageBox] where MessageId=@MessageId and UserId=@UserId)
                   or exists (select 1 from [Message].[UserRecipientMessageBox] where MessageId=@MessageId and UserId=@UserId))
              order by m.CreateDateTime, m.MessageId", new { UserId = userId, MessageId = messageId }).ToList();
    }

    public void UpdateIsReadMessage(int userId, int messageId, int updateIsRead = 1) =>
        SetFlag("UserRecipientMessageBox", "IsRead", userId, messageId, updateIsRead != 0);

    public (int UnreadReceiveMessageCount, int UnreadArchiveMessageCount, int UnreadSendMessageCount) UnReadMessagesCount(int userId)
    {
        using var connection = GetConnection;
        return connection.QuerySingle<(int, int, int)>(@"select
              (select count(*) from [Message].[UserRecipientMessageBox] where UserId=@UserId and IsRead=0 and IsDeleted=0 and IsArchived=0),
              (select count(*) from [Message].[UserRecipientMessageBox] where UserId=@UserId and IsRead=0 and IsDeleted=0 and IsArchived=1),
              (select count(*) from [Message].[UserSenderMessageBox] where UserId=@UserId and IsRead=0 and IsDeleted=0)", new { UserId = userId });
    }

    public void ArchiveMessage(int userId, int MessageId, bool IsArchive) =>
        SetFlag("UserRecipientMessageBox", "IsArchived", userId, MessageId, IsArchive);

    /// <summary>
    /// Sent messages keep their flag in the sender's box, received and archived ones in the
    /// recipient's.
    /// </summary>
    public void IsReadMessage(int userId, int MessageId, bool IsRead, EMessageCategory MessageCategory) =>
        SetFlag(MessageCategory == EMessageCategory.Sent ? "UserSenderMessageBox" : "UserRecipientMessageBox", "IsRead", userId, MessageId, IsRead);

    /// <summary>
    /// One page of a message box, newest first; an empty page when the page size or number is
    /// below 1. boxSql continues MessageWithSender (its joins and where) and selects IsRead.
    /// </summary>
    internal static BaseGetUserMessage GetPage(System.Data.IDbConnection connection, string isRead, string boxSql, object parameters, int pageSize, int pageNumber)
    {
        var query = Helper.Filter<GetUserMessageItem>(new CollectionHelper
        {
            PageSize = pageSize,
            PageNumber = pageNumber,
            Sort = new Sort { ColumnName = "CreateDateTime", SortType = ESortType.Descending },
            SecondarySort = new List<Sort> { new Sort { ColumnName = "MessageId", SortType = ESortType.Descending } }
        }, string.Format(MessageWithSender, ", " + isRead + " as IsRead") + boxSql);
        var items = query == string.Empty ? new List<GetUserMessageItem>() : connection.Query<GetUserMessageItem>(query, parameters).ToList();
        return new BaseGetUserMessage { Items = items, TotalCount = items.FirstOrDefault()?.TotalCount ?? 0 };
    }

    private void SetFlag(string box, string flag, int userId, int messageId, bool value)
    {
        using var connection = GetConnection;
        connection.Execute($"update [Message].[{box}] set {flag}=@Value, UpdateDateTime=getdate() where UserId=@UserId and MessageId=@MessageId",
            new { Value = value, UserId = userId, MessageId = messageId });
    }
}
