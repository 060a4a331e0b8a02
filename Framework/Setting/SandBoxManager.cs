using Framework.Setting.Model;
using Microsoft.Extensions.Configuration;

namespace Framework.Setting;

/// <summary>
/// The program's settings, read from Sandbox/Pritevel.json in the program's folder. Any key can be
/// overridden by an environment variable named SANDBOX_ plus the key path with "__" between levels,
/// e.g. SANDBOX_DataBaseConnectionInfo__Welrinix.
/// </summary>
public static class SandBoxManager
{
    public static readonly string SandboxDirectory = Path.Combine(AppContext.BaseDirectory, "Sandbox");
    public const string EnvironmentPrefix = "SANDBOX_";

    private static IConfiguration _configuration;

    public static SettingInfo GetSettingInfo => Section<SettingInfo>("SettingInfo");
    public static DataBaseConnectionInfo GetDataBaseConnectionInfo => Section<DataBaseConnectionInfo>("DataBaseConnectionInfo");
    public static ActiveDirectorySettingInfo GetActiveDirectorySettingInfo => Section<ActiveDirectorySettingInfo>("ActiveDirectorySettingInfo");
    public static MyTehranSettingInfo GetMyTehranSettingInfo => Section<MyTehranSettingInfo>("MyTehranSettingInfo");
    public static RabbitMqSettingInfo GetRabbitMqSettingInfo => Section<RabbitMqSettingInfo>("RabbitMqSettingInfo");

    /// <summary>
    /// Reads the file and the environment again, e.g. after a test has set a variable.
    /// </summary>
    public static void Reload()
    {
        _configuration = new ConfigurationBuilder()
            .AddJsonFile(Path.Combine(SandboxDirectory, "Pritevel.json"), optional: true)
            .AddEnvironmentVariables(EnvironmentPrefix)
            .Build();
    }

    private static T Section<T>(string name) where T : new()
    {
        if (_configuration == null)
            Reload();
        return _configuration.GetSection(name).Get<T>() ?? new T();
    }
}
