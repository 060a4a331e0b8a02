using Framework.Enums;
using Framework.Helper;
using Xunit;

public class HelperTests
{
    private class Row
    {
        public int Id { get; set; }
        public DateTime? EndDate { get; set; }
    }

    [Theory]
    [InlineData("Id; drop table x")]
    [InlineData("Password")]
    [InlineData("EndDate -- x")]
    [InlineData("(select 1)")]
    public void ASortTermOutsideTheRowsColumnsGivesNoQuery(string column)
    {
        var helper = new CollectionHelper { Sort = new Sort { ColumnName = column } };
        Assert.Equal(string.Empty, helper.Filter<Row>("select Id, EndDate from T"));
    }

    [Fact]
    public void NoHelperOrNoPageGivesNoQuery()
    {
        Assert.Equal(string.Empty, Helper.Filter<Row>(null, "select Id from T"));
        Assert.Equal(string.Empty, new CollectionHelper { PageNumber = 0 }.Filter<Row>("select Id from T"));
    }

    [Fact]
    public void SortsByColumnsAndExpressionsOverThem()
    {
        var sql = new CollectionHelper
        {
            PageNumber = 3, PageSize = 5,
            Sort = new Sort { ColumnName = "coalesce(EndDate , '9999-12-31')", SortType = ESortType.DESC },
            SecondarySort = new List<Sort> { new() { ColumnName = "id", SortType = ESortType.ASD } }
        }.Filter<Row>("select Id, EndDate from T");
        Assert.EndsWith("ORDER BY coalesce(EndDate , '9999-12-31') DESC, id ASC OFFSET 10 ROWS FETCH NEXT 5 ROWS ONLY", sql);
    }
}
