/*
 * Maps a CourseEssence row of the Basic schema: its id, title, code and BranchId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("CourseEssence", Schema = "Basic")]
public class CourseEssence : BaseModel
{
    public int CourseEssenceId { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }
    public int BranchId { get; set; }
}
