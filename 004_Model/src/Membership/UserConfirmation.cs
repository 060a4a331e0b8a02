/*
 * Maps Membership.UserConfirmation rows: a ConfirmationKey string and a byte ConfirmationType for
 * a UserId, under UserConfirmationId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(UserConfirmation), Schema = "Membership")]
public class UserConfirmation : BaseModel
{
    public int UserConfirmationId { get; set; }
    public string ConfirmationKey { get; set; }
    public byte ConfirmationType { get; set; }
    public int UserId { get; set; }
}
