// SQL Server stand-in: command line. Serves TDS on 127.0.0.1:<port> and keeps each database as <data>/<name>.db.
// Usage: dotnet run --project stubs/SqlServerStandIn -- [--port 1433] [--data ./run/sqlserver] [--init <database>=<script folder>]...
// --init creates the database from the folder's .sql files when it doesn't exist yet.
using SqlServerStandIn;

int port = 1433; string data = Path.Combine("run", "sqlserver"); var init = new List<string[]>();
for (int i = 0; i + 1 < args.Length; i += 2)
    if (args[i] == "--port") port = int.Parse(args[i + 1]);
    else if (args[i] == "--data") data = args[i + 1];
    else if (args[i] == "--init") init.Add(args[i + 1].Split('=', 2));
using var server = new TdsServer(port, Path.GetFullPath(data));
server.Start();
foreach (var db in init)
    if (server.CreateDatabase(db[0], db[1])) Console.WriteLine($"created database {db[0]} from {db[1]}");
Console.WriteLine($"listening on 127.0.0.1:{server.Port}");
var stop = new ManualResetEventSlim();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.Set();
stop.Wait();
