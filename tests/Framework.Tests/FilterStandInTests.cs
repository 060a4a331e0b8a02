/*
 * Runs the SQL built by CollectionHelper.Filter and Helper.Paging on a TdsServer to check that the
 * server sorts, pages and counts the rows. Each test starts its own server and creates its own
 * table, so nothing is shared with the database fixtures.
 */
using System.Data.SqlClient;
using Dapper;
using Framework.Enums;
using Framework.Helper;
using SqlServerStandIn;
using Xunit;

public class FilterStandInTests
{
    public class ExamRow
    {
        public int ExamId { get; set; }
        public string Title { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Filled from the row count that the filtered SQL adds, taken before paging.
        /// </summary>
        public int TotalCount { get; set; }
    }

    private const string Query = "select E.ExamId, E.Title, E.EndDate from Exam.Exam E where E.BranchId = @BranchId";

    [Fact]
    public void FilteredQuerySortsPagesAndCountsOnTheServer()
    {
        using var server = new TdsServer();
        server.Start();
        using var db = new SqlConnection(server.ConnectionString("Welrinix"));
        db.Execute(@"CREATE SCHEMA Exam
GO
CREATE TABLE Exam.Exam (ExamId int NOT NULL PRIMARY KEY, Title nvarchar(50) NOT NULL, EndDate datetime NULL, BranchId int NOT NULL)");
        db.Execute("INSERT INTO Exam.Exam (ExamId, Title, EndDate, BranchId) VALUES (@ExamId, @Title, @EndDate, @BranchId)", new[]
        {
            new { ExamId = 1, Title = "a", EndDate = (DateTime?)new DateTime(2024, 1, 5), BranchId = 1 },
            new { ExamId = 2, Title = "b", EndDate = (DateTime?)null, BranchId = 1 },
            new { ExamId = 3, Title = "c", EndDate = (DateTime?)new DateTime(2024, 1, 5), BranchId = 1 },
            new { ExamId = 4, Title = "d", EndDate = (DateTime?)new DateTime(2024, 3, 1), BranchId = 1 },
            new { ExamId = 5, Title = "e", EndDate = (DateTime?)new DateTime(2023, 1, 1), BranchId = 1 },
            new { ExamId = 6, Title = "f", EndDate = (DateTime?)new DateTime(2025, 1, 1), BranchId = 2 }
        });
        var helper = new CollectionHelper
        {
            PageNumber = 2, PageSize = 2,
            Sort = new Sort { ColumnName = "coalesce(EndDate , '9999-12-31')", SortType = ESortType.Descending },
            SecondarySort = new List<Sort> { new() { ColumnName = "ExamId", SortType = ESortType.DESC } }
        };

        // The filtered SQL still takes Query's @BranchId parameter, which excludes exam 6 of
        // branch 2.
        var page = db.Query<ExamRow>(helper.Filter<ExamRow>(Query), new { BranchId = 1 }).ToList();

        // Order: 2 (no end date), 4, then the tie on 2024-01-05 broken by id descending: 3, 1, then 5.
        Assert.Equal(new[] { 3, 1 }, page.Select(r => r.ExamId));
        // Each row carries the five exams of branch 1, not just the two on the page.
        Assert.All(page, r => Assert.Equal(5, r.TotalCount));
        helper.PageNumber = 3;
        // Page 3 of size 2 holds only the fifth row.
        Assert.Equal(new[] { 5 }, db.Query<ExamRow>(helper.Filter<ExamRow>(Query), new { BranchId = 1 }).Select(r => r.ExamId));
    }

    [Fact]
    public void PagingCutsAnOrderedQuery()
    {
        using var server = new TdsServer();
        server.Start();
        using var db = new SqlConnection(server.ConnectionString("Welrinix"));
        db.Execute("CREATE TABLE T (Id int NOT NULL PRIMARY KEY)");
        db.Execute("INSERT INTO T (Id) VALUES (@Id)", Enumerable.Range(1, 7).Select(i => new { Id = i }));
        // Ids come back 7 down to 1; skipping (3 − 1) × 2 = 4 rows and taking 2 gives 3 and 2, so
        // the first argument is the page size and the second is the page number.
        Assert.Equal(new[] { 3, 2 }, db.Query<int>("select Id from T order by Id desc" + Helper.Paging(2, 3)));
    }
}
