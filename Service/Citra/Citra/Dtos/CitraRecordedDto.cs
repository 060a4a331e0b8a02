namespace Service.Citra.Citra.Dtos;

/// <summary>
/// A recording of a Citra room; the times are as Citra writes them, Duration (minutes) is worked out by the Api.
/// </summary>
public class CitraRecordedDto
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string startedAt { get; set; }
    public string endedAt { get; set; }
    public int Duration { get; set; }
}
