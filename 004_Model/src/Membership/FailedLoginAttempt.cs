/*
 * Maps Membership.FailedLoginAttempt rows, each holding only a UserId and a BranchId beside its
 * [Key] id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(FailedLoginAttempt), Schema = "Membership")]
public class FailedLoginAttempt : BaseModel
{
    [Key]
    public int FailedLoginAttemptId { get; set; }
    public int UserId { get; set; }
    public int BranchId { get; set; }
}
