/*
 * Maps Membership.UserStatusType rows: a Title per UserStatusTypeId, which UserStatus refers to.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(UserStatusType), Schema = "Membership")]
public class UserStatusType : BaseModel
{
    public int UserStatusTypeId { get; set; }
    public string Title { get; set; }
}
