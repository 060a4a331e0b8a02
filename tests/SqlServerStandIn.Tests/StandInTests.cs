using System.Data;
using System.Data.SqlClient;
using Dapper;
using SqlServerStandIn;
using Xunit;

public sealed class StandInTests : IDisposable
{
    /// <summary>
    /// GO separates the batches; the duplicate-key test relies on the unique index on Code, and the
    /// mapping test relies on the procedure's join on CategoryId.
    /// </summary>
    const string Schema = @"CREATE SCHEMA Sales
GO
CREATE TABLE [Sales].[Product] ([ProductId] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [Name] [nvarchar](max) NOT NULL,
  [Code] nvarchar(20) NOT NULL, [Price] decimal(18, 2) NOT NULL, [IsActive] bit NOT NULL, [CreatedAt] datetime NOT NULL, CategoryId int NULL)
GO
CREATE UNIQUE NONCLUSTERED INDEX [IX_Product_Code] ON [Sales].[Product] ([Code] ASC)
GO
CREATE TABLE Sales.Category (CategoryId int IDENTITY PRIMARY KEY, Title nvarchar(100) NOT NULL)
GO
CREATE PROCEDURE dbo.GetProducts @MinPrice decimal(18, 2) = 0
AS
BEGIN
    SET NOCOUNT ON
    SELECT p.ProductId, p.Name, c.CategoryId, c.Title
    FROM Sales.Product p JOIN Sales.Category c ON c.CategoryId = p.CategoryId
    WHERE p.Price >= @MinPrice ORDER BY p.ProductId
END";

    readonly TdsServer server = new();
    readonly SqlConnection db;

    public StandInTests()
    {
        server.Start();
        db = new SqlConnection(server.ConnectionString("Shop"));
        db.Open();
        db.Execute(Schema);
    }

    public void Dispose() { db.Dispose(); server.Dispose(); }

    /// <summary>
    /// Returns the new ProductId; CreatedAt is fixed so a test can compare it exactly.
    /// </summary>
    int Add(string name, string code, decimal price, int? category = null) => db.QuerySingle<int>(
        "INSERT INTO Sales.Product (Name, Code, Price, IsActive, CreatedAt, CategoryId) VALUES (@name, @code, @price, 1, @at, @category); SELECT CAST(SCOPE_IDENTITY() AS INT)",
        new { name, code, price, at = new DateTime(2024, 5, 1, 10, 30, 0), category });

    [Fact]
    public void InsertReturnsItsIdentity()
    {
        // Identity starts at 1 because every test gets a fresh database.
        Assert.Equal(1, Add("Pen", "P1", 2.5m));
        Assert.Equal(2, Add("Cup", "C1", 4m));
    }

    [Fact]
    public void ParameterisedQueryFillsAClass()
    {
        Add("Pen", "P1", 2.5m); Add("Book", "B1", 12.75m);
        // Only Book passes: Pen has no 'o', and 'b1' still finds B1, so the comparison ignores
        // case. Dapper expands codes into an IN list.
        var p = db.Query<Product>("SELECT TOP (@n) * FROM [Sales].[Product] WHERE Name LIKE '%' + @part + '%' AND Code IN @codes ORDER BY Price DESC",
            new { n = 1, part = "o", codes = new[] { "b1", "P1" } }).Single();
        Assert.Equal(("Book", 12.75m, true, new DateTime(2024, 5, 1, 10, 30, 0)), (p.Name, p.Price, p.IsActive, p.CreatedAt));
    }

    [Fact]
    public void PlusJoinsStringsAndAddsNumbers()
    {
        Add("Pen", "P1", 2.5m);
        Assert.Equal(("Pen (P1)", 3.5m), db.QuerySingle<(string, decimal)>("SELECT Name + ' (' + Code + ')', Price + 1 FROM Sales.Product"));
    }

    [Fact]
    public void ProcedureResultMapsIntoSeveralObjects()
    {
        // The identity is read as int here without the CAST used in Add.
        var books = db.QuerySingle<int>("INSERT INTO Sales.Category (Title) VALUES (N'Books'); SELECT SCOPE_IDENTITY()");
        Add("Atlas", "A1", 30m, books); Add("Novel", "N1", 5m, books);
        // Columns before CategoryId fill Product and the rest fill Category; MinPrice 10 drops
        // Novel at 5.
        var rows = db.Query<Product, Category, (string, string)>("[dbo].[GetProducts]", (p, c) => (p.Name, c.Title),
            new { MinPrice = 10m }, splitOn: "CategoryId", commandType: CommandType.StoredProcedure);
        Assert.Equal(new[] { ("Atlas", "Books") }, rows);
    }

    [Fact]
    public void ScriptSplitOnGoCreatesEveryObject() =>
        Assert.Equal(3, db.ExecuteScalar<int>("SELECT COUNT(*) FROM sys.objects WHERE name IN ('Product', 'Category', 'GetProducts')"));

    [Fact]
    public void DuplicateKeyFailsWith2601AndConnectionStaysUsable()
    {
        Add("Pen", "P1", 2.5m);
        // Lower-case p1 still clashes with P1 on the unique index, and the failed insert leaves
        // one row.
        Assert.Equal(2601, Assert.Throws<SqlException>(() => Add("Pen again", "p1", 3m)).Number);
        Assert.Equal(1, db.ExecuteScalar<int>("SELECT COUNT(*) FROM Sales.Product"));
    }

    [Fact]
    public void RolledBackTransactionLeavesNothing()
    {
        using (var tx = db.BeginTransaction())
        {
            db.Execute("INSERT INTO Sales.Category (Title) VALUES ('Toys')", transaction: tx);
            tx.Rollback();
        }
        Assert.Equal(0, db.ExecuteScalar<int>("SELECT COUNT(*) FROM Sales.Category"));
    }

    [Fact]
    public void TimedOutQueryIsCancelledAndConnectionStaysUsable()
    {
        // The recursive query never ends; a one-second timeout cancels it, and the next query must
        // still work on the same connection.
        var endless = new SqlCommand("WITH r(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM r) SELECT COUNT(*) FROM r", db) { CommandTimeout = 1 };
        Assert.Throws<SqlException>(() => endless.ExecuteScalar());
        Assert.Equal(7, db.ExecuteScalar<int>("SELECT 7"));
    }

    [Fact]
    public void DataFolderKeepsDatabasesAcrossRestarts()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        foreach (var step in new[] { "CREATE TABLE Note (Text nvarchar(50)); INSERT INTO Note VALUES ('kept')", "SELECT Text FROM Note" })
        {
            // Each pass starts a new server on the same folder: the first creates and fills Note
            // and returns no value, and the second reads back what the first stored.
            using var s = new TdsServer(0, dir);
            s.Start();
            using var c = new SqlConnection(s.ConnectionString("Notes"));
            Assert.Equal(step.StartsWith("SELECT") ? "kept" : null, c.ExecuteScalar<string>(step));
        }
        Directory.Delete(dir, true);
    }

    class Product { public int ProductId { get; set; } public string Name { get; set; } public decimal Price { get; set; } public bool IsActive { get; set; } public DateTime CreatedAt { get; set; } }
    class Category { public int CategoryId { get; set; } public string Title { get; set; } }
}
