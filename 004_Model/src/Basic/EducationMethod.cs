/*
 * Maps a row of the Basic schema's EducationMethod table: its id, title, code and BranchId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("EducationMethod", Schema = "Basic")]
public class EducationMethod : BaseModel
{
    public int EducationMethodId { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }
    public int BranchId { get; set; }
}
