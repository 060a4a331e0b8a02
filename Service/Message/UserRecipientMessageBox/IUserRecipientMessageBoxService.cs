using Data.Message.UserRecipientMessageBox.Dtos;
using Service.Message.UserRecipientMessageBox.Request;
using Service.Message.UserRecipientMessageBox.Response;

namespace Service.Message.UserRecipientMessageBox;

public interface IUserRecipientMessageBoxService
{
    GetUnReadMessageCountResponse GetUnReadMessageCount(GetUnReadMessageCountRequest request);

    /// <summary>
    /// The user's newest unread received messages of the branch.
    /// </summary>
    ListResponse<GetUnReadMessageItemDto> GetUnReadMessage(GetUnReadMessageRequest request);

    GetUserMessageResponse GetUserArchivedMessage(GetUserArchivedMessageRequest request);

    GetUserMessageResponse GetUserReceiveMessage(GetUserReceiveMessageRequest request);

    /// <summary>
    /// Sends the message: the sender's copy (read) in his sent box, an unread copy in each recipient's box, and
    /// the attachments.
    /// </summary>
    RowResponse SendMessage(SendMessageRequest request);
}
