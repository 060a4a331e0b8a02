using Data.UnitOfWork;
using Framework;
using Framework.Base;
using Framework.Enums;

namespace Service;

/// <summary>
/// Base of the services that answer with a message: the unit of work, and the message of a status code in the
/// request's branch and language.
/// </summary>
public abstract class BaseService
{
    protected readonly IUnitOfWork UnitOfWork;
    private readonly IServiceUtility _serviceUtility;

    protected BaseService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility)
    {
        UnitOfWork = unitOfWork;
        _serviceUtility = serviceUtility;
    }

    protected BaseMessage GenerateMessageResponse(BaseRequest request, EBaseMessageStatusCode statusCode = EBaseMessageStatusCode.Success) =>
        _serviceUtility.GenerateMessageResponse(statusCode, request.BranchId, request.Language);
}
