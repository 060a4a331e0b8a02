/*
 * One role-and-operation pair returned by the role permission queries.
 */
namespace Data.Membership.Role.Dtos;

public class RoleOperationsDto
{
    public int RoleId { get; set; }
    public int OperationId { get; set; }
}
