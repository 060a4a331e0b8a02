namespace Service.Citra.Citra.Dtos;

/// <summary>
/// A Citra server and the account the LMS uses on it.
/// </summary>
public class DepartmentCitraDto
{
    public string UserName { get; set; }
    public string Password { get; set; }
    public string ServiceUrl { get; set; }
}
