/*
 * Maps a row of the CourseRequestReason table in the Basic schema: id, title, code, BranchId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("CourseRequestReason", Schema = "Basic")]
public class CourseRequestReason : BaseModel
{
    public int CourseRequestReasonId { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }
    public int BranchId { get; set; }
}
