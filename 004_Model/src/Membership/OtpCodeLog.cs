/*
 * Maps Membership.OtpCodeLog rows, each holding only a UserId besides its [Key] id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(OtpCodeLog), Schema = "Membership")]
public class OtpCodeLog : BaseModel
{
    [Key]
    public int OtpCodeLogId { get; set; }
    public int UserId { get; set; }
}
