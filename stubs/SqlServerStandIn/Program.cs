// SQL Server stand-in: command line. Serves TDS on 127.0.0.1:<port> and keeps each database as <data>/<name>.db.
// Usage: dotnet run --project stubs/SqlServerStandIn -- [--port 1433] [--data ./run/sqlserver]
using SqlServerStandIn;

int port = 1433; string data = Path.Combine("run", "sqlserver");
for (int i = 0; i + 1 < args.Length; i += 2)
    if (args[i] == "--port") port = int.Parse(args[i + 1]);
    else if (args[i] == "--data") data = args[i + 1];
using var server = new TdsServer(port, Path.GetFullPath(data));
server.Start();
Console.WriteLine($"listening on 127.0.0.1:{server.Port}");
var stop = new ManualResetEventSlim();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.Set();
stop.Wait();
