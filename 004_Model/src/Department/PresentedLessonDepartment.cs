/*
 * Assigns a presented lesson to a department; both ids carry [Key], marking the pair together as
 * the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Department;

[Table("PresentedLessonDepartment", Schema = "Department")]
public class PresentedLessonDepartment 
{
    [Key]
    public int DepartmentId { get; set; }
    [Key]
    public int PresentedLessonId { get; set; }
}
