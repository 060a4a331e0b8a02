using Framework.Base;

namespace Service.Message.UserRecipientMessageBox.Request;

public class GetUnReadMessageRequest : BaseServiceRequest
{
    public GetUnReadMessageRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// How many of the newest unread messages are listed.
    /// </summary>
    public int Take { get; set; }
}
