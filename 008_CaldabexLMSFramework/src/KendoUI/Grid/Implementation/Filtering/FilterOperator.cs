namespace Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Filtering
{
    /// <summary>
    /// Comparison of a filter; the grid sends them as eq, neq, lt, lte, gt, gte, startswith,
    /// endswith, contains and doesnotcontain.
    /// </summary>
    public enum FilterOperator
    {
        IsEqualTo,
        IsNotEqualTo,
        IsLessThan,
        IsLessThanOrEqualTo,
        IsGreaterThan,
        IsGreaterThanOrEqualTo,
        StartsWith,
        EndsWith,
        Contains,
        DoesNotContain
    }
}
