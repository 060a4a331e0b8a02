/*
 * Pages the user's archived received messages; size and number come from MessageBoxRequest.
 */
using Framework.Base;

namespace Service.Message.UserRecipientMessageBox.Request;

public class GetUserArchivedMessageRequest : MessageBoxRequest
{
    public GetUserArchivedMessageRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
