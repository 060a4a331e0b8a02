/*
 * Makes the same pairing as PresentedLessonDepartment, but for secondary departments and without
 * [Key] attributes.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Department;

[Table("SecondaryPresentedLessonDepartment", Schema = "Department")]
public class SecondaryPresentedLessonDepartment
{
    public int DepartmentId { get; set; }
    public int PresentedLessonId { get; set; }
}
