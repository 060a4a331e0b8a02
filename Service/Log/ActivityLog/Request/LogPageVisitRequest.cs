namespace Service.Log.ActivityLog.Request;

/// <summary>
/// A move of the front end from one page (From) to another (To).
/// </summary>
public class LogPageVisitRequest
{
    public string From { get; set; }
    public string To { get; set; }
}
