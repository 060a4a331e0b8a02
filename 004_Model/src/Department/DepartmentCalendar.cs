/*
 * Maps a DepartmentCalendar row in the Department schema: its id, a title and a DepartmentId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Department;

[Table("DepartmentCalendar", Schema = "Department")]
public class DepartmentCalendar : BaseModel
{
    public int DepartmentCalendarId { get; set; }
    public string Title { get; set; }
    public int DepartmentId { get; set; }
}
