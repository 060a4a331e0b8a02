namespace Service.VirtualClass.Meeting.Dtos;

/// <summary>
/// A recording of a meeting on Adobe Connect; Url signs the user in.
/// </summary>
public class RecordedMeetingDto
{
    public string ScoId { get; set; }
    public string Name { get; set; }
    public string Url { get; set; }
    public DateTime DateBegin { get; set; }
    public DateTime DateEnd { get; set; }

    /// <summary>
    /// Minutes.
    /// </summary>
    public int Duration { get; set; }
}
