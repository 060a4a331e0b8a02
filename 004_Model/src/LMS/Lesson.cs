/*
 * Maps LMS.Lesson rows under the [Key] LessonId. LessonCode, BranchId, IsGlobal and Source are the
 * non-nullable columns every row carries.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(Lesson), Schema = "LMS")]
public class Lesson : BaseModel
{
    [Key]
    public int LessonId { get; set; }
    public string? Lessontitle { get; set; }
    public string LessonCode { get; set; }
    public int? Hour { get; set; }
    /// <summary>
    /// A double, so fractional unit counts are kept.
    /// </summary>
    public double? UnitCount { get; set; }
    public int BranchId { get; set; }
    public int? LessonTypeId { get; set; }
    public bool IsGlobal { get; set; }
    public int Source { get; set; }
}
