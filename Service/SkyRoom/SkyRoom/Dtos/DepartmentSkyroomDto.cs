namespace Service.SkyRoom.SkyRoom.Dtos;

/// <summary>
/// A Skyroom server (its web service address) and the account the LMS uses on it.
/// </summary>
public class DepartmentSkyroomDto
{
    public string UserName { get; set; }
    public string Password { get; set; }
    public string ServiceUrl { get; set; }
}
