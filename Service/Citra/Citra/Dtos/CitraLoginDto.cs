namespace Service.Citra.Citra.Dtos;

/// <summary>
/// Data of Citra's login: the account's name and the token later calls send.
/// </summary>
public class CitraLoginDto
{
    public string Name { get; set; }
    public string Token { get; set; }
}
