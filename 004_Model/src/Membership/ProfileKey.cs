/*
 * Maps Membership.ProfileKey rows: a name, description and icon, with ProfileKeyType as a byte (0
 * to 255). UserProfile stores values by ProfileKeyId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(ProfileKey), Schema = "Membership")]
public class ProfileKey : BaseModel
{
    public int ProfileKeyId { get; set; }
    public string ProfileKeyName { get; set; }
    public string Description { get; set; }
    public string IconName { get; set; }
    public byte ProfileKeyType { get; set; }
}
