using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using SqlServerStandIn;

namespace Aras.Tests;

/// <summary>
/// ARAS as its Program starts it, pointed at an in-process SQL Server stand-in that holds no database yet.
/// </summary>
public class ArasFactory : WebApplicationFactory<Program>
{
    public TdsServer StandIn { get; } = new TdsServer(port: 0, dataDirectory: null);

    public string ConnectionString => StandIn.ConnectionString("Aras");

    public ArasFactory() => StandIn.Start();

    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:DataBaseConnection", ConnectionString);

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        StandIn.Dispose();
    }
}
