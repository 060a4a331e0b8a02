namespace Framework.Enums;

/// <summary>
/// Sort direction; ASC and ASD (as some callers spell it) mean Ascending, DESC means Descending.
/// </summary>
public enum ESortType
{
    Ascending = 0,
    Descending = 1,
    ASC = Ascending,
    ASD = Ascending,
    DESC = Descending,
}
