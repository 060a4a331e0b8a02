/*
 * Branch-level session rule for an IP range stored as a string, with an integer status code and an
 * optional end date.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Security;
[Table("SessionIpRestriction", Schema = "Security")]

public class SessionIpRestriction:BaseModel
{
    [Key]
    public int SessionIpRestrictionId { get; set; }

    public string IpRange { get; set; } 

    public int SessionRestrictionStatus { get; set; }

    public int BranchId { get; set; }

    /// <summary>
    /// Null leaves the rule without an end date.
    /// </summary>
    public DateTime? EndDate { get; set; }
}
