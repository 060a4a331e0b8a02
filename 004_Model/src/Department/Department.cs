/*
 * Maps a row of the Department table in the Department schema: its id, title, code and BranchId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Department;

[Table("Department", Schema = "Department")]
public class Department : BaseModel
{
    public int DepartmentId { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }
    public int BranchId { get; set; }
}
