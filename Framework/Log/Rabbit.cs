using System.Text;
using Framework.Base;
using Framework.Log.Request;
using Framework.Setting;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using RabbitMQ.Client;

namespace Framework.Log;

/// <summary>
/// Publishes activity and error logs as JSON to the RabbitMQ queues ActivityLog and ErrorLog, where the log
/// service stores them in the Vita database. When the broker cannot be reached the log goes to the log file
/// instead and the caller carries on.
/// </summary>
public static class Rabbit
{
    public const string ActivityLogQueue = "ActivityLog";
    public const string ErrorLogQueue = "ErrorLog";

    private static readonly object ConnectionLock = new();
    private static IConnection _connection;

    public static void CreateActivityLog(BaseRequest baseRequest, ActivityLogRequest request) => CreateActivityLog(baseRequest, request, null);

    /// <summary>
    /// <paramref name="values"/> fills the template's placeholders; it is stored as JSON.
    /// </summary>
    public static void CreateActivityLog(BaseRequest baseRequest, ActivityLogRequest request, object values)
    {
        Publish(ActivityLogQueue, new
        {
            UserId = request.UserId != 0 ? request.UserId : baseRequest?.CurrentUser?.UserId,
            baseRequest?.BranchId,
            UserIpAddress = baseRequest?.RemoteIpAddress,
            ServerIpAddress = baseRequest?.LocalIpAddress,
            EntityType = (int)request.EntityType,
            request.EntityId,
            CreateDateTime = DateTime.Now,
            ActivityLogType = (int)request.ActivityLogType,
            request.GotoUrl,
            request.CurrentUrl,
            request.TemplateId,
            JsonValues = values == null ? null : JsonConvert.SerializeObject(values),
            RequestUserAgent = baseRequest?.UserAgent,
            XForwardedFor = baseRequest?.Forwarded,
            XProxyUserIp = baseRequest?.ProxyUserIp
        });
    }

    public static void CreateErrorLog(BaseRequest baseRequest, Exception exception, HttpContext context)
    {
        Publish(ErrorLogQueue, new
        {
            UserId = baseRequest?.CurrentUser?.UserId,
            baseRequest?.BranchId,
            UserIpAddress = baseRequest?.RemoteIpAddress,
            Url = context?.Request.Path.Value,
            exception.Message,
            Exception = exception.ToString(),
            CreateDateTime = DateTime.Now
        });
    }

    /// <summary>
    /// Sends one JSON message to a queue; on failure it is written to the log file.
    /// </summary>
    internal static void Publish(string queue, object message)
    {
        var json = JsonConvert.SerializeObject(message);
        try
        {
            lock (ConnectionLock)
            {
                if (_connection is not { IsOpen: true })
                {
                    var setting = SandBoxManager.GetRabbitMqSettingInfo;
                    _connection = new ConnectionFactory
                    {
                        HostName = setting.HostName, Port = setting.Port > 0 ? setting.Port : AmqpTcpEndpoint.UseDefaultPort,
                        UserName = setting.UserName, Password = setting.Password, RequestedConnectionTimeout = TimeSpan.FromSeconds(3)
                    }.CreateConnection();
                }
                using var channel = _connection.CreateModel();
                channel.QueueDeclare(queue, durable: true, exclusive: false, autoDelete: false);
                channel.BasicPublish("", queue, null, Encoding.UTF8.GetBytes(json));
            }
        }
        catch (Exception e)
        {
            Logger.WriteToFile($"{queue} not published ({e.Message}): {json}");
        }
    }
}
