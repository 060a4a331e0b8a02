/*
 * Runs one insert, get, update, delete and count round trip over three entity classes. Their keys
 * are found three ways: a [Key] property in a [Table] with a schema, a property named Id, and a
 * property named after the class followed by Id. Each test instance starts its own TdsServer, and
 * Dispose stops it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using SqlServerStandIn;

namespace Aras.Tests;

/// <summary>
/// The key conventions of the Dapper.SimpleCRUD stand-in (stubs/), and the identity its Insert returns.
/// </summary>
public sealed class SimpleCrudTests : IDisposable
{
    private readonly TdsServer _server = new();

    public SimpleCrudTests() => _server.Start();

    public void Dispose() => _server.Dispose();

    public interface INamed { string Name { get; set; } }

    [Table("Widget", Schema = "Membership")]
    public class Widget : INamed { [Key] public int Code { get; set; } public string Name { get; set; } }

    public class Gadget : INamed { public int Id { get; set; } public string Name { get; set; } public List<int> Parts { get; set; } }

    public class Gizmo : INamed { public int GizmoId { get; set; } public string Name { get; set; } }

    /// <summary>
    /// The table and key passed in are what the library is expected to derive from T. The key is an
    /// identity starting at 1, so Insert returns 1 then 2, and after 1 is deleted one row is left.
    /// </summary>
    private static void RoundTrip<T>(IDbConnection connection, string table, string key) where T : INamed, new()
    {
        connection.Execute($"create table {table} ([{key}] int identity(1,1) primary key, [Name] nvarchar(50))");

        var first = connection.Insert(new T { Name = "first" });
        var second = connection.Insert(new T { Name = "second" });

        Assert.Equal(first + 1, second);
        var row = connection.Get<T>(second);
        Assert.Equal("second", row.Name);
        row.Name = "changed";
        connection.Update(row);
        Assert.Equal("changed", connection.Get<T>(second).Name);
        connection.Delete<T>(first);
        Assert.Equal(1, connection.RecordCount<T>());
    }

    [Fact]
    public void KeyFromKeyAttribute_ThenId_ThenClassNameId()
    {
        using var connection = new SqlConnection(_server.ConnectionString("Crud"));
        // Widget's table lives in Membership, so that schema has to exist before its create table
        // runs.
        connection.Execute("create schema [Membership]");
        RoundTrip<Widget>(connection, "[Membership].[Widget]", "Code");
        RoundTrip<Gadget>(connection, "[dbo].[Gadget]", "Id");
        RoundTrip<Gizmo>(connection, "[dbo].[Gizmo]", "GizmoId");
    }
}
