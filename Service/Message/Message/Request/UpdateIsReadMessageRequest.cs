using Framework.Base;
using Framework.Enums;

namespace Service.Message.Message.Request;

/// <summary>
/// Sets the read flag of the message in the box of the category (Sent: the sender's box, else the recipient's).
/// </summary>
public class UpdateIsReadMessageRequest : MessageRequest
{
    public UpdateIsReadMessageRequest()
    {
    }

    public UpdateIsReadMessageRequest(BaseRequest baseRequest, int messageId, EMessageCategory messageCategory, bool isRead)
        : base(baseRequest, messageId)
    {
        MessageCategory = messageCategory;
        IsRead = isRead;
    }

    public EMessageCategory MessageCategory { get; set; }
    public bool IsRead { get; set; }
}
