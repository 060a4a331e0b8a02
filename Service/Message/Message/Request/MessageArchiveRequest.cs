/*
 * Request naming the received message to move to the signed-in user's archive; it adds nothing to
 * MessageRequest.
 */
using Framework.Base;

namespace Service.Message.Message.Request;

public class MessageArchiveRequest : MessageRequest
{
    public MessageArchiveRequest()
    {
    }

    public MessageArchiveRequest(BaseRequest baseRequest, int messageId) : base(baseRequest, messageId)
    {
    }
}
