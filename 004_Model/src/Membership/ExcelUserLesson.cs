/*
 * Maps Membership.ExcelUserLesson rows: a Username, a RoleId and PresentedLessonIds, plus nullable
 * flags for the existence and department checks.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(ExcelUserLesson), Schema = "Membership")]
public class ExcelUserLesson : BaseModel
{
    public int Id { get; set; }
    public int? Row { get; set; }
    public string? Username { get; set; }
    /// <summary>
    /// One string, not a list; this class defines no separator format for it.
    /// </summary>
    public string? PresentedLessonIds { get; set; }
    public int? RoleId { get; set; }
    public bool? UserExist { get; set; }
    public bool? LessonExist { get; set; }
    public bool? RoleExist { get; set; }
    public bool? IsManagerInUserDepartements { get; set; }
    public bool? IsManagerInPresentedLessonDepartements { get; set; }
    public bool? IsPresentedLessonInUserDepartments { get; set; }
    public int? BranchId { get; set; }
}
