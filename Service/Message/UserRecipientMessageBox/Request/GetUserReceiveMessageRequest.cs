/*
 * Pages the user's received box; size and number come from MessageBoxRequest.
 */
using Framework.Base;

namespace Service.Message.UserRecipientMessageBox.Request;

public class GetUserReceiveMessageRequest : MessageBoxRequest
{
    public GetUserReceiveMessageRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
