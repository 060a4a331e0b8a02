/*
 * Branch-level session rule covering a StartTime to EndTime window, with an integer
 * SessionRestrictionStatus code. Both bounds are non-nullable.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Security;
[Table("SessionTimeRestriction", Schema = "Security")]

public class SessionTimeRestriction:BaseModel
{
    public int SessionTimeRestrictionId { get; set; }

    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }

    public int SessionRestrictionStatus { get; set; }

    public int BranchId { get; set; }
}
