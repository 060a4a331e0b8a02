namespace Framework.Setting;

/// <summary>
/// Section "RabbitMqSettingInfo": the message broker the logs are published to.
/// </summary>
public class RabbitMqSettingInfo
{
    public string HostName { get; set; }
    public int Port { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
}
