/*
 * Assigns a user as a manager of a department; nothing here limits a department to one manager.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Department;

[Table("DepartmentManager", Schema = "Department")]
public class DepartmentManager : BaseModel
{
    [Key]
    public int DepartmentManagerId { get; set; }
    public int UserId { get; set; }
    public int DepartmentId { get; set; }
}
