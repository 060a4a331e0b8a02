/*
 * Maps Membership.UserProfile rows, each storing a KeyValue string for one ProfileKeyId of one
 * UserId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(UserProfile), Schema = "Membership")]
public class UserProfile : BaseModel
{
    [Key]
    public int UserProfileId { get; set; }
    public string KeyValue { get; set; }
    public int ProfileKeyId { get; set; }
    public int UserId { get; set; }
}
