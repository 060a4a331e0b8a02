using Framework.Base;

namespace Service.Message.UserRecipientMessageBox.Response;

public class SendMessageResponse : BaseResponse
{
    public int MessageId { get; set; }
}
