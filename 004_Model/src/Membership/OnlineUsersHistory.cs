/*
 * Maps Membership.OnlineUsersHistory rows: TotalOnlineSession and TotalUser counts for a BranchId,
 * keyed by a long id rather than an int.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(OnlineUsersHistory), Schema = "Membership")]
public class OnlineUsersHistory : BaseModel
{
    public long OnlineUsersHistoryId { get; set; }
    public int TotalOnlineSession { get; set; }
    public int TotalUser { get; set; }
    public int BranchId { get; set; }
}
