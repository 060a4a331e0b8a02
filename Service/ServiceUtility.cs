/*
 * Builds the message for a status code. It starts from the default message for that code and
 * replaces its text with the branch's resource text in the requested language, when one is keyed
 * by the code's name.
 */
using Data.UnitOfWork;
using Framework;
using Framework.Enums;

namespace Service;

public class ServiceUtility : IServiceUtility
{
    private readonly IUnitOfWork _unitOfWork;

    public ServiceUtility(IUnitOfWork unitOfWork)
    {
        _unitOfWork = unitOfWork;
    }

    public BaseMessage GenerateMessageResponse(EBaseMessageStatusCode statusCode, int branchId, ELanguage language)
    {
        var message = MessageResponse.FindMessage(statusCode);
        // Keys match the enum name case-insensitively. Example: NoData matches the key "NODATA".
        // An empty or whitespace-only value keeps the default text.
        var text = _unitOfWork.ResourceValueRepository.CustomResourceValue(branchId, (int)language)
            .FirstOrDefault(a => string.Equals(a.ResourceKey, statusCode.ToString(), StringComparison.OrdinalIgnoreCase))?.Value;
        if (!string.IsNullOrWhiteSpace(text))
            message.Message = text;
        return message;
    }
}
