using Service.Setting.Setting.Request;
using Service.Setting.Setting.Response;

namespace Service.Setting.Setting;

public interface ISettingService
{
    /// <summary>
    /// The branch's settings (definition name and value) of the request's definition type.
    /// </summary>
    GetSettingListResponse GetSettingList(GetSettingListRequest request);

    /// <summary>
    /// The settings the front end is given (anonymously): the branch's settings without the credentials the
    /// server keeps to itself (names ending in Password, Secret, Token, Key or PASSWORD_PATH).
    /// </summary>
    GetSettingListResponse GetSettingListForFront(GetSettingListRequest request);
}
