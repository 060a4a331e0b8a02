/*
 * Places a user in a department; both ids carry [Key], so the pair together is the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Department;

[Table("UserDepartment", Schema = "Department")]
public class UserDepartment 
{
    [Key]
    public int DepartmentId { get; set; }
    [Key]
    public int UserId { get; set; }
}
