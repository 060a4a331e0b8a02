using Framework.Enums;

namespace Framework.Helper;

/// <summary>
/// One ORDER BY term: a column of the listed rows, or an expression over them such as
/// "coalesce(EndDate , '9999-12-31')".
/// </summary>
public class Sort
{
    public string ColumnName { get; set; }
    public ESortType SortType { get; set; }
}
