// Runs the three classroom stand-ins on 127.0.0.1 until stopped: Adobe Connect, Skyroom and Citra, at the ports
// the start-up settings give (5030, 5031, 5032) unless --adobe-connect, --skyroom or --citra name others.
namespace ClassroomStandIn;

public static class Program
{
    public static void Main(string[] args)
    {
        int Port(string name, int port) => Array.IndexOf(args, name) is var i and >= 0 ? int.Parse(args[i + 1]) : port;
        using var adobeConnect = new AdobeConnectStandIn(Port("--adobe-connect", 5030));
        using var skyroom = new SkyroomStandIn(Port("--skyroom", 5031));
        using var citra = new CitraStandIn(Port("--citra", 5032));
        Console.WriteLine($"Adobe Connect stand-in on {adobeConnect.Url}, Skyroom on {skyroom.Url}, Citra on {citra.Url}");
        Thread.Sleep(Timeout.Infinite);
    }
}
