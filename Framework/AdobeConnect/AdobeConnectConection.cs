namespace Framework.AdobeConnect;

/// <summary>
/// An Adobe Connect server and the admin account the LMS uses on it (the name is spelled as the callers write it).
/// </summary>
public class AdobeConnectConection
{
    public string BaseUrl { get; set; }
    public string AdminUsername { get; set; }
    public string AdminPassword { get; set; }
    /// <summary>
    /// Folder of the server that holds the LMS's meetings.
    /// </summary>
    public string FolderName { get; set; }
    public int? MaximumConcurrentUser { get; set; }
    public string MaximumCapacity { get; set; }
    public int? Storage { get; set; }
}
