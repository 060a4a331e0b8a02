/*
 * Branch-level session rule matching a client agent string, with an integer
 * SessionRestrictionStatus code.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Security;

[Table("SessionAgentRestriction", Schema = "Security")]
public class SessionAgentRestriction:BaseModel
{
    public int SessionAgentRestrictionId { get; set; }

    public string Agent { get; set; }

    public int SessionRestrictionStatus { get; set; }

    public int BranchId { get; set; }
}
