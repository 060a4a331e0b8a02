using System.Diagnostics;
using System.Net.Sockets;

namespace Api.Tests;

/// <summary>
/// The FTP server the Api uploads files to, as start.sh starts it: Debian's python3-pyftpdlib on 127.0.0.1:5042
/// (the FileTransferProtocolHost setting), user and password of the FileTransferProtocol* settings, folder
/// ./run/cdn (the CDN's content folder). Started when nothing listens there, and stopped when the test run ends.
/// </summary>
public static class FtpServer
{
    private static readonly Lazy<bool> Started = new(Start);

    /// <summary>Makes sure the server runs.</summary>
    public static void Ensure() => _ = Started.Value;

    private static bool Start()
    {
        var directory = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(directory, "Enterprise.sln")))
            directory = Path.GetDirectoryName(directory)!;
        var folder = Directory.CreateDirectory(Path.Combine(directory, "run", "cdn")).FullName;
        if (Listening(5042))
            return false;
        var server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
            $"-m pyftpdlib -i 127.0.0.1 -p 5042 -w -d \"{folder}\" -u standin -P standin")
        {
            RedirectStandardError = true,
            UseShellExecute = false
        })!;
        server.ErrorDataReceived += (_, _) => { };
        server.BeginErrorReadLine();
        AppDomain.CurrentDomain.ProcessExit += (_, _) => server.Kill();
        for (var i = 0; i < 100 && !Listening(5042); i++)
            Thread.Sleep(100);
        return true;
    }

    /// <summary>Whether something listens on the port of 127.0.0.1.</summary>
    internal static bool Listening(int port)
    {
        try
        {
            using var client = new TcpClient("127.0.0.1", port);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }
}
