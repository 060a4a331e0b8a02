/*
 * Maps Membership.UserBranch, a UserId and BranchId pair with both marked [Key] as a two-part key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(UserBranch), Schema = "Membership")]
public class UserBranch
{
    [Key]
    public int UserId { get; set; }

    [Key]
    public int BranchId { get; set; }
}
