/*
 * Maps the Basic schema's CourseType table, each row an id, title, code and BranchId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("CourseType", Schema = "Basic")]
public class CourseType : BaseModel
{
    public int CourseTypeId { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }
    public int BranchId { get; set; }
}
