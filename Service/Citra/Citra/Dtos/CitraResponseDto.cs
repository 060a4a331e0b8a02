namespace Service.Citra.Citra.Dtos;

/// <summary>
/// The envelope of every answer of Citra's web API; Data holds the call's result as JSON.
/// </summary>
public class CitraResponseDto
{
    public bool Success { get; set; }
    public int Status { get; set; }
    public string[] Messages { get; set; }
    public object Data { get; set; }
}
