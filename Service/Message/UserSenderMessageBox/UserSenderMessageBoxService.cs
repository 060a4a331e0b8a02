/*
 * Pages the user's sent box by handing the sender box repository's page query to the shared Box
 * helper, which supplies the user, page size and page number.
 */
using Data.UnitOfWork;
using Service.Message.UserSenderMessageBox.Request;

namespace Service.Message.UserSenderMessageBox;

public class UserSenderMessageBoxService : MessageBoxService, IUserSenderMessageBoxService
{
    public UserSenderMessageBoxService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetUserMessageResponse GetUserSenderMessage(GetUserSenderMessageRequest request) =>
        Box(request, UnitOfWork.UserSenderMessageBoxRepository.GetUserSenderMessage);
}
