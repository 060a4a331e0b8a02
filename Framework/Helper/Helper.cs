using System.Reflection;
using System.Text.RegularExpressions;
using Framework.Enums;

namespace Framework.Helper;

/// <summary>
/// T-SQL paging and sorting of a list query.
/// </summary>
public static class Helper
{
    // A sort term may hold names, numbers, quoted literals, commas and brackets, nothing else.
    private static readonly Regex SortToken = new(@"'[^']*'|[A-Za-z_][A-Za-z0-9_]*|[0-9]+|[\s(),]", RegexOptions.Compiled);
    private static readonly string[] SortFunctions = { "coalesce", "isnull" };

    /// <summary>
    /// Wraps the query so that it is sorted by the helper's Sort and SecondarySort, cut to the helper's
    /// page, and each row carries TotalCount, the row count before paging. Sort terms may name only
    /// T's properties (inside coalesce/isnull with literals). Returns string.Empty, meaning no query,
    /// when there is no helper or query, the page is below 1, or a sort term is not allowed.
    /// </summary>
    public static string Filter<T>(this CollectionHelper collectionHelper, string sql)
    {
        if (collectionHelper == null || string.IsNullOrWhiteSpace(sql) || collectionHelper.PageNumber < 1 || collectionHelper.PageSize < 1)
            return string.Empty;

        var sorts = new List<Sort>();
        if (collectionHelper.Sort != null && !string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
            sorts.Add(collectionHelper.Sort);
        sorts.AddRange(collectionHelper.SecondarySort?.Where(s => s != null && !string.IsNullOrWhiteSpace(s.ColumnName)) ?? Enumerable.Empty<Sort>());

        // A term repeated by a tie-break is dropped: SQL Server rejects a column twice in ORDER BY.
        sorts = sorts.DistinctBy(s => s.ColumnName.Trim(), StringComparer.OrdinalIgnoreCase).ToList();
        var columns = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Select(p => p.Name).ToList();
        if (!sorts.All(s => IsAllowedSort(s.ColumnName, columns)))
            return string.Empty;

        var orderBy = sorts.Count == 0
            ? "(SELECT NULL)"
            : string.Join(", ", sorts.Select(s => s.ColumnName.Trim() + (s.SortType == ESortType.Descending ? " DESC" : " ASC")));
        return $"SELECT *, COUNT(*) OVER() AS TotalCount FROM ({sql}\n) AS FilterQuery ORDER BY {orderBy}"
               + Paging(collectionHelper.PageSize, collectionHelper.PageNumber);
    }

    /// <summary>
    /// The clause that keeps one page of an ordered query; it goes after ORDER BY.
    /// </summary>
    public static string Paging(int pageSize, int pageNumber)
    {
        return $" OFFSET {(pageNumber - 1) * pageSize} ROWS FETCH NEXT {pageSize} ROWS ONLY";
    }

    private static bool IsAllowedSort(string columnName, List<string> columns)
    {
        var tokens = SortToken.Matches(columnName).Select(m => m.Value).ToList();
        return string.Concat(tokens) == columnName && tokens
            .Where(t => char.IsLetter(t[0]) || t[0] == '_')
            .All(t => columns.Contains(t, StringComparer.OrdinalIgnoreCase) || SortFunctions.Contains(t, StringComparer.OrdinalIgnoreCase));
    }
}
