/*
 * Maps a row of the EmployeeType table in the Basic schema: id, title, code, BranchId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("EmployeeType", Schema = "Basic")]
public class EmployeeType : BaseModel
{
    public int EmployeeTypeId { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }
    public int BranchId { get; set; }
}
