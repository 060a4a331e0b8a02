/*
 * Reads a branch's settings for a definition type and maps them to name and value pairs.
 * GetSettingListForFront reuses that list and then drops every setting whose name ends in one of
 * the credential endings.
 */
using Data.UnitOfWork;
using Service.Setting.Setting.Request;
using Service.Setting.Setting.Response;

namespace Service.Setting.Setting;

public class SettingService : BaseService, ISettingService
{
    /// <summary>
    /// The endings are compared case-insensitively against the end of the name only. Example:
    /// "SmtpPassword" and "sms_token" are removed, while "KeyboardLayout" is kept.
    /// </summary>
    private static readonly string[] CredentialEndings = { "Password", "Secret", "Token", "Key", "PASSWORD_PATH" };

    public SettingService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetSettingListResponse GetSettingList(GetSettingListRequest request)
    {
        return new GetSettingListResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            SettingItems = UnitOfWork.SettingRepository.GetSettingListByValue(request.BranchId, request.Type)
                .Select(a => new SettingItem { SettingName = a.DefinitionName, SettingValue = a.SettingValue }).ToList()
        };
    }

    public GetSettingListResponse GetSettingListForFront(GetSettingListRequest request)
    {
        var response = GetSettingList(request);
        // RemoveAll edits the list that GetSettingList just built, which ToList makes a fresh list
        // for each call.
        response.SettingItems.RemoveAll(a => CredentialEndings.Any(e => a.SettingName.EndsWith(e, StringComparison.OrdinalIgnoreCase)));
        return response;
    }
}
