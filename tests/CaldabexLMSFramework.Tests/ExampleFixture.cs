using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net.Sockets;
using RahyabSmsStandIn;
using SqlServerStandIn;
using Xunit;

namespace CaldabexLMSFramework.Tests;

/// <summary>
/// Starts what the example's App.config points at and is not running yet (redis-server with the
/// password 008 sends, RabbitMQ, the SMS stand-in, the SQL Server stand-in on 14330, 002_ARAS on 5090 over it),
/// then runs each example job once under Mono.
/// </summary>
public sealed class ExampleFixture : IDisposable
{
    private readonly List<Process> _started = new();
    private readonly bool _startedRabbit;
    private readonly SmsService _sms = new(5091);
    private readonly TdsServer _sql = new(14330);
    private readonly ConcurrentDictionary<string, Lazy<string>> _outputs = new();
    private readonly string _example;

    public ExampleFixture()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Enterprise.sln")))
            root = Path.GetDirectoryName(root)!;
        var configuration = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent!.Name;
        _example = Path.Combine(root, "008_CaldabexLMSFramework", "Example", "bin", configuration, "net48", "Caldabex.LMS.Framework.Example.exe");
        _sql.Start();
        _started.Add(Service("dotnet", $"\"{Path.Combine(root, "002_ARAS", "bin", configuration, "net10.0", "ARAS.dll")}\" --urls http://127.0.0.1:5090 " +
            $"--ConnectionStrings:DataBaseConnection=\"{_sql.ConnectionString("Aras")}\""));
        if (!Listening(16379))
            _started.Add(Service("redis-server", "--port 16379 --bind 127.0.0.1 --requirepass REDIS_PASSWORD_PLACEHOLDER --save \"\" --appendonly no"));
        if (!Listening(5672))
        {
            _started.Add(Service("rabbitmq-server", ""));
            _startedRabbit = true;
        }
        for (var i = 0; i < 240 && !(Listening(16379) && Listening(5672) && Listening(5090)); i++)
            Thread.Sleep(500);
    }

    /// <summary>
    /// What the job printed; fails unless the program ended with 0.
    /// </summary>
    public string Run(string job) => _outputs.GetOrAdd(job, j => new Lazy<string>(() =>
    {
        using var mono = Start("mono", $"\"{_example}\" {j}");
        var output = mono.StandardOutput.ReadToEndAsync();
        var error = mono.StandardError.ReadToEndAsync();
        Assert.True(mono.WaitForExit(120_000), $"{j} did not end");
        Assert.True(mono.ExitCode == 0, $"{j} ended with {mono.ExitCode}: {output.Result}{error.Result}");
        return output.Result;
    })).Value;

    /// <summary>
    /// A program left running: its output is read and dropped so that it never blocks on a full pipe.
    /// </summary>
    private static Process Service(string file, string arguments)
    {
        var process = Start(file, arguments);
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        return process;
    }

    private static Process Start(string file, string arguments) => Process.Start(new ProcessStartInfo(file, arguments)
    {
        RedirectStandardOutput = true,
        RedirectStandardError = true,
        UseShellExecute = false
    })!;

    private static bool Listening(int port)
    {
        try
        {
            using var client = new TcpClient();
            client.Connect("127.0.0.1", port);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    public void Dispose()
    {
        _sms.Dispose();
        _sql.Dispose();
        if (_startedRabbit)
            Start("rabbitmqctl", "shutdown").WaitForExit(60_000);
        foreach (var process in _started)
        {
            if (!process.HasExited)
                process.Kill(true);
            process.Dispose();
        }
    }
}
