using Data.Message.Message.Dtos;
using Data.UnitOfWork;

namespace Service.Message;

/// <summary>
/// Base of the services that list a page of one of the user's message boxes.
/// </summary>
public abstract class MessageBoxService : BaseService
{
    protected MessageBoxService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// The page the repository's box method (user, page size, page number) gives.
    /// </summary>
    protected GetUserMessageResponse Box(MessageBoxRequest request, Func<int, int, int, BaseGetUserMessage> box)
    {
        var page = box(request.CurrentUser.UserId, request.PageSize, request.PageNumber);
        return new GetUserMessageResponse { MessageResponse = GenerateMessageResponse(request), Items = page.Items, TotalCount = page.TotalCount };
    }
}
