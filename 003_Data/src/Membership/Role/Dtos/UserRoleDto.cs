/*
 * A user's role in a branch: the role id, the role name as Title, and the student flag.
 */
namespace Data.Membership.Role.Dtos;

public class UserRoleDto
{
    public int Id { get; set; }
    public bool IsStudent { get; set; }
    public string Title { get; set; }
}
