/*
 * Setting name and value pairs; SettingService fills SettingName from the definition name.
 */
using Framework.Base;

namespace Service.Setting.Setting.Response;

public class GetSettingListResponse : BaseResponse
{
    public List<SettingItem> SettingItems { get; set; }
}

public class SettingItem
{
    public string SettingName { get; set; }
    public string SettingValue { get; set; }
}
