namespace Data.Membership.User.Dtos;

/// <summary>
/// A user of the branch who holds a teacher role.
/// </summary>
public class GetTeacherListDto
{
    public int UserId { get; set; }
    public string Username { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string DisplayName { get; set; }
}
