namespace Framework.Setting;

/// <summary>
/// The program's switches (section "SettingInfo" of the settings file).
/// </summary>
public class SettingInfo
{
    public bool HighSecurity { get; set; }
    public bool DisableViewSwagger { get; set; }
    public bool ViewSwaggerUiApi { get; set; }
    public bool DevelopmentMode { get; set; }
    public bool AllowRunScript { get; set; }
    /// <summary>
    /// Branch of a request that has no BranchId cookie.
    /// </summary>
    public int DefaultBranchId { get; set; }
    /// <summary>
    /// Key that signs the login tokens; at least 32 characters.
    /// </summary>
    public string JwtSecretKey { get; set; }
}
