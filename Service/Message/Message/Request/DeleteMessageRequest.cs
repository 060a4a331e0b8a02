/*
 * Request naming the message to delete from the signed-in user's boxes; it adds nothing to
 * MessageRequest.
 */
using Framework.Base;

namespace Service.Message.Message.Request;

public class DeleteMessageRequest : MessageRequest
{
    public DeleteMessageRequest()
    {
    }

    public DeleteMessageRequest(BaseRequest baseRequest, int messageId) : base(baseRequest, messageId)
    {
    }
}
