/*
 * Maps Membership.AddAndDelete rows. Each Row holds string codes (Username, TermCode,
 * DepartmentCode, LessonCode, LessonGroup) with resolved ids and a set of check flags. Every flag
 * is bool?, so each has three states: null, true or false.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(AddAndDelete), Schema = "Membership")]
public class AddAndDelete : BaseModel
{
    public int Id { get; set; }
    /// <summary>
    /// A nullable int kept apart from the Id key column.
    /// </summary>
    public int? Row { get; set; }
    public string? Username { get; set; }
    public string? TermCode { get; set; }
    public string? DepartmentCode { get; set; }
    public string? LessonCode { get; set; }
    /// <summary>
    /// A string here, but an int? on PresentedLesson.
    /// </summary>
    public string? LessonGroup { get; set; }
    public int? PresentedLessonId { get; set; }
    public int? RoleId { get; set; }
    public bool? UsernameExist { get; set; }
    public bool? RoleExist { get; set; }
    public bool? TermExist { get; set; }
    public bool? DepartmentExist { get; set; }
    public bool? PresentedLessonExist { get; set; }
    public bool? LessonCodeExist { get; set; }
    public bool? LessonGroupExist { get; set; }
    public bool? IsManagerInUserDepartements { get; set; }
    public bool? IsManagerInPresentedLessonDepartements { get; set; }
    public bool? IsPresentedLessonInUserDepartments { get; set; }
    public int? BranchId { get; set; }
}
