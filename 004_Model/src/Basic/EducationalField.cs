/*
 * Maps the Basic schema's EducationalField table; each row carries an id, title, code and
 * BranchId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("EducationalField", Schema = "Basic")]
public class EducationalField : BaseModel
{
    public int EducationalFieldId { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }
    public int BranchId { get; set; }
}
