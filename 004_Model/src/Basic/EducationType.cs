/*
 * Maps each row of the Basic schema's EducationType table: an id, title, code and BranchId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("EducationType", Schema = "Basic")]
public class EducationType : BaseModel
{
    public int EducationTypeId { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }
    public int BranchId { get; set; }
}
