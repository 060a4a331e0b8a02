// Stand-in for the log service that stores the Api's activity logs (a program outside this repository): it
// consumes the RabbitMQ queue ActivityLog, where Framework.Log.Rabbit publishes each activity as a JSON object
// named by the columns of Log.ActivityLog, and writes every message as a row of that table in the log database
// (Vita). Written from Rabbit's messages and the table. Start:
//   dotnet run --project stubs/LogServiceStandIn -- --vita "<connection string>" [--rabbit host:port]
using System.Data.SqlClient;
using System.Text.Json;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace LogServiceStandIn;

public sealed class LogService : IDisposable
{
    public const string Queue = "ActivityLog";

    private static readonly string[] Columns =
    {
        "UserId", "BranchId", "UserIpAddress", "ServerIpAddress", "EntityType", "EntityId", "CreateDateTime", "ActivityLogType",
        "GotoUrl", "CurrentUrl", "TemplateId", "JsonValues", "RequestUserAgent", "XForwardedFor", "XProxyUserIp"
    };

    private readonly string _vita;
    private readonly IConnection _connection;
    private readonly IModel _channel;

    /// <summary>Consumes the queue on the broker (guest/guest) until disposed.</summary>
    public LogService(string vitaConnectionString, string hostName = "127.0.0.1", int port = 5672)
    {
        _vita = vitaConnectionString;
        _connection = new ConnectionFactory { HostName = hostName, Port = port, UserName = "guest", Password = "guest" }.CreateConnection();
        _channel = _connection.CreateModel();
        _channel.QueueDeclare(Queue, durable: true, exclusive: false, autoDelete: false);
        var consumer = new EventingBasicConsumer(_channel);
        consumer.Received += (_, message) =>
        {
            Store(message.Body.ToArray());
            _channel.BasicAck(message.DeliveryTag, false);
        };
        _channel.BasicConsume(Queue, false, consumer);
    }

    public static void Main(string[] args)
    {
        string Arg(string name, string value) => args.SkipWhile(a => a != name).Skip(1).FirstOrDefault() ?? value;
        var rabbit = Arg("--rabbit", "127.0.0.1:5672").Split(':');
        using var service = new LogService(Arg("--vita", "Data Source=127.0.0.1,1433;Initial Catalog=Vita;User ID=sa;Password=sa;Encrypt=false"),
            rabbit[0], int.Parse(rabbit[1]));
        Console.WriteLine($"log service stand-in: queue {Queue} on {rabbit[0]}:{rabbit[1]} to Log.ActivityLog");
        Thread.Sleep(Timeout.Infinite);
    }

    private void Store(byte[] body)
    {
        var values = JsonDocument.Parse(body).RootElement.EnumerateObject()
            .Where(a => Columns.Contains(a.Name) && a.Value.ValueKind != JsonValueKind.Null).ToList();
        using var connection = new SqlConnection(_vita);
        using var command = new SqlCommand($"INSERT INTO [Log].[ActivityLog] ({string.Join(", ", values.Select(a => a.Name))}) " +
                                           $"VALUES ({string.Join(", ", values.Select(a => "@" + a.Name))})", connection);
        foreach (var value in values)
            command.Parameters.AddWithValue("@" + value.Name, value.Value.ValueKind switch
            {
                JsonValueKind.Number => value.Value.GetInt64(),
                _ when value.Name == "CreateDateTime" => value.Value.GetDateTime(),
                _ => value.Value.ToString()
            });
        connection.Open();
        command.ExecuteNonQuery();
    }

    public void Dispose()
    {
        _channel.Close();
        _connection.Close();
    }
}
