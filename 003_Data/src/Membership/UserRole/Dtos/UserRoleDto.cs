/*
 * Row shape for user-role queries. The user listing query fills only UserId and Username and
 * leaves the other members at their defaults.
 */
namespace Data.Membership.UserRole.Dtos;

public class UserRoleDto
{
    public int RoleId { get; set; }
    public int EntityId { get; set; }
    public int EntityType { get; set; }
    public int OperationId { get; set; }
    public string Title { get; set; }
    public int UserId { get; set; }
    public string Username { get; set; }
}
