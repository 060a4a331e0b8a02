using SqlServerStandIn;

namespace Database.Tests;

/// <summary>Starts stubs/SqlServerStandIn in this process on a free port, databases in a temporary folder.</summary>
static class StandIn
{
    public static IDisposable Start(out int port)
    {
        var server = new TdsServer();
        server.Start();
        port = server.Port;
        return server;
    }
}
