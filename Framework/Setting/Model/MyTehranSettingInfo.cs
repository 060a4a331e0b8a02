namespace Framework.Setting.Model;

/// <summary>
/// Section "MyTehranSettingInfo": the MyTehran single sign-on of sandbox logins.
/// </summary>
public class MyTehranSettingInfo
{
    public string MyTehranSSOUrl { get; set; }
    public string MyTehranSSOClientId { get; set; }
    public string MyTehranSSOClientSecret { get; set; }
}
