/*
 * Maps Membership.UserGroupMember pairs of UserId and UserGroupId, with no BaseModel and no key
 * attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(UserGroupMember), Schema = "Membership")]
public class UserGroupMember
{
    public int UserId { get; set; }
    public int UserGroupId { get; set; }
}
