using Framework.Base;

namespace Service.Message;

/// <summary>
/// A request about one of the user's messages; also the body of the actions that take it.
/// </summary>
public abstract class MessageRequest : BaseServiceRequest
{
    protected MessageRequest()
    {
    }

    protected MessageRequest(BaseRequest baseRequest, int messageId) : base(baseRequest)
    {
        MessageId = messageId;
    }

    public int MessageId { get; set; }
}
