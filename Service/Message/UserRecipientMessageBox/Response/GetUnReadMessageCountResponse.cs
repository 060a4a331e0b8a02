using Framework.Base;

namespace Service.Message.UserRecipientMessageBox.Response;

public class GetUnReadMessageCountResponse : BaseResponse
{
    /// <summary>
    /// The user's unread received messages of the branch, archived ones included.
    /// </summary>
    public int UnReadMessageCount { get; set; }
}
