using Database.Tests;
using Framework.Setting;

namespace Data.Tests;

/// <summary>
/// The database of tests/Database.Tests (the stand-in with the scripts of 003_Data/Database and one
/// lesson: teacher 2, student 3, take courses 1 and 2), with SandBoxManager's Welrinix connection
/// pointed at it.
/// </summary>
public sealed class WelrinixFixture : IDisposable
{
    private readonly DatabaseFixture _database = new();

    public WelrinixFixture()
    {
        using var connection = _database.Open();
        Environment.SetEnvironmentVariable(SandBoxManager.EnvironmentPrefix + "DataBaseConnectionInfo__Welrinix", connection.ConnectionString);
        SandBoxManager.Reload();
    }

    public System.Data.SqlClient.SqlConnection Open() => _database.Open();

    public void Dispose() => _database.Dispose();
}

[CollectionDefinition("Welrinix")]
public class WelrinixCollection : ICollectionFixture<WelrinixFixture> { }
