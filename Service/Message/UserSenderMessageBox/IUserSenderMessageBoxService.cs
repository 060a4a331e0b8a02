/*
 * Contract for paging the current user's sent box.
 */
using Service.Message.UserSenderMessageBox.Request;

namespace Service.Message.UserSenderMessageBox;

public interface IUserSenderMessageBoxService
{
    GetUserMessageResponse GetUserSenderMessage(GetUserSenderMessageRequest request);
}
