/*
 * Maps Membership.UserRole rows: a UserId, a RoleId and an EntityType plus EntityId pair, with a
 * nullable Source.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(UserRole), Schema = "Membership")]
public class UserRole : BaseModel
{
    public int UserId { get; set; }
    public int RoleId { get; set; }
    public int EntityId { get; set; }

    /// <summary>
    /// [Key] sits in the middle of the class; property order does not change which property is the
    /// key.
    /// </summary>
    [Key]
    public int UserRoleId { get; set; }
    public int EntityType { get; set; }
    public int? Source { get; set; }
}
