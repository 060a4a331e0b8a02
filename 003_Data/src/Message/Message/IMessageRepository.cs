/*
 * Message repository contract adding replies, read and archive flag updates, and a user's unread
 * receive, archive and send counts, returned together as one named tuple.
 */
using Data.Message.Message.Dtos;
using Data.Repository;
using Framework.Enums;

namespace Data.Message.Message;

public interface IMessageRepository : IGenericRepository<Model.Message.Message, int>
{ 
    List<GetReplayMessageItem> GetReplayMessage(int userId, int messageId);
    /// <summary>
    /// If a caller omits updateIsRead, it defaults to 1.
    /// </summary>
    void UpdateIsReadMessage(int userId, int messageId,int updateIsRead = 1);
    (int UnreadReceiveMessageCount, int UnreadArchiveMessageCount, int UnreadSendMessageCount)
        UnReadMessagesCount(int userId);
    void ArchiveMessage(int userId, int MessageId, bool IsArchive);
    void IsReadMessage(int userId, int MessageId, bool IsRead, EMessageCategory MessageCategory);
}
