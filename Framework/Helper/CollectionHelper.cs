namespace Framework.Helper;

/// <summary>
/// Paging and sorting of a list request. Pages count from 1.
/// </summary>
public class CollectionHelper
{
    public int PageNumber { get; set; } = 1;
    public int PageSize { get; set; } = 10;
    public Sort Sort { get; set; }
    /// <summary>
    /// Tie-breaks applied after Sort, in order.
    /// </summary>
    public List<Sort> SecondarySort { get; set; }
    public string UserName { get; set; }
}
