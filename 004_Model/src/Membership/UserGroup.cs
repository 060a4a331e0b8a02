/*
 * Maps Membership.UserGroup rows: a Title and a CreatorId. UserGroupMember lists members by
 * UserGroupId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(UserGroup), Schema = "Membership")]
public class UserGroup : BaseModel
{
    public int UserGroupId { get; set; }
    public string Title { get; set; }
    public int CreatorId { get; set; }
}
