namespace Framework.Setting;

/// <summary>
/// Connection strings (section "DataBaseConnectionInfo"): Welrinix is the main database, Vita the log database.
/// </summary>
public class DataBaseConnectionInfo
{
    public string Welrinix { get; set; }
    public string Vita { get; set; }
}
