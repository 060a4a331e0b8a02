using Framework.Base;
using Framework.Enums;

namespace Service.Message.Message.Request;

public class GetMessageDetailRequest : MessageRequest
{
    public GetMessageDetailRequest(BaseRequest baseRequest, int messageId, EMessageType messageType) : base(baseRequest, messageId)
    {
        MessageType = messageType;
    }

    /// <summary>
    /// The box the message is opened from, whose copy is marked read.
    /// </summary>
    public EMessageType MessageType { get; set; }
}
