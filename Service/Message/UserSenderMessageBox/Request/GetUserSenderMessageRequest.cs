/*
 * Pages the user's sent box; size and number come from MessageBoxRequest.
 */
using Framework.Base;

namespace Service.Message.UserSenderMessageBox.Request;

public class GetUserSenderMessageRequest : MessageBoxRequest
{
    public GetUserSenderMessageRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
