/*
 * Maps Membership.PersonFailedLogin rows. Each holds a Username, a Password, a BranchId, the
 * request agent and the IP as a string, all required.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(PersonFailedLogin), Schema = "Membership")]
public class PersonFailedLogin : BaseModel
{
    [Key]
    public int PersonFailedLoginId { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public int BranchId { get; set; }
    public string RequestPersonAgent { get; set; }
    public string PersonIp { get; set; }
}
