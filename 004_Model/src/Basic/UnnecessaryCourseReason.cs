/*
 * Maps a row of the UnnecessaryCourseReason table in the Basic schema, holding its id, title, code
 * and BranchId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("UnnecessaryCourseReason", Schema = "Basic")]
public class UnnecessaryCourseReason : BaseModel
{
    public int UnnecessaryCourseReasonId { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }
    public int BranchId { get; set; }
}
