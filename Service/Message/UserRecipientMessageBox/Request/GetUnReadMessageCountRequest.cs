/*
 * Carries only the base request's user and branch, for counting unread received messages.
 */
using Framework.Base;

namespace Service.Message.UserRecipientMessageBox.Request;

public class GetUnReadMessageCountRequest : BaseServiceRequest
{
    public GetUnReadMessageCountRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
