namespace Service.Citra.Citra.Dtos;

/// <summary>
/// A Citra user: Id when read, UserId when just created.
/// </summary>
public class CitraUserResponseDto
{
    public int Id { get; set; }
    public int UserId { get; set; }
    public string Username { get; set; }
    public string Name { get; set; }
    public int RoleId { get; set; }
}
