namespace Framework.Setting;

/// <summary>
/// Section "ActiveDirectorySettingInfo": the directory server of sandbox logins.
/// </summary>
public class ActiveDirectorySettingInfo
{
    public string ActiveDirectoryAddress { get; set; }
}
