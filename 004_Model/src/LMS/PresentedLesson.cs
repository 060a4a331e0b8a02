/*
 * Maps LMS.PresentedLesson rows, each tied to a lesson, term and branch by LessonId, TermId and
 * BranchId, with its schedule, capacity, pricing and display settings. Most columns are nullable.
 * The title, the three ids, the visibility and active flags, ConditionType and Source are not, so
 * every insert must set them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(PresentedLesson), Schema = "LMS")]
public class PresentedLesson : BaseModel
{
    [Key]
    public int PresentedLessonId { get; set; }
    /// <summary>
    /// An int here, while AddAndDelete holds LessonGroup as a string, so values must be converted
    /// before they can be matched.
    /// </summary>
    public int? LessonGroup { get; set; }
    public string PresentedLessonTitle { get; set; }
    public string? PresentedLessonCode { get; set; }
    public int? Capacity { get; set; }
    public int? Hour { get; set; }
    public string? PlaceTitle { get; set; }
    public string? Description { get; set; }
    public string? WeeklyProgram { get; set; }
    public string? LessonLevel { get; set; }
    public string? LessonNotation { get; set; }
    public string? Reading { get; set; }
    /// <summary>
    /// Price and PassScore are single-precision floats, so some decimal amounts are not stored
    /// exactly.
    /// </summary>
    public float? Price { get; set; }
    public DateTime? RequestDate { get; set; }
    public DateTime? BeginDate { get; set; }
    public DateTime? EndDate { get; set; }
    /// <summary>
    /// The request window is kept apart from BeginDate and EndDate. All four dates may be null, so
    /// check each one before comparing.
    /// </summary>
    public DateTime? RequestStartDate { get; set; }
    public DateTime? RequestEndDate { get; set; }
    public float? PassScore { get; set; }
    public int? TrainingDuration { get; set; }
    public int? UnitTrainingDuration { get; set; }
    public int? LanguageId { get; set; }
    public int TermId { get; set; }
    public int BranchId { get; set; }
    public int LessonId { get; set; }
    public bool IsLessonContentVisible { get; set; }
    public bool IsGlobal { get; set; }
    /// <summary>
    /// A nullable byte, holding 0 to 255 or null. ConditionType below is a required byte.
    /// </summary>
    public byte? PresentedLessonStatus { get; set; }
    public string? ImageName { get; set; }
    public byte ConditionType { get; set; }
    public int Source { get; set; }
    public bool IsActive { get; set; }
    public string? Licensor { get; set; }
    public string? MetaKeyword { get; set; }
    public string? MetaDescription { get; set; }
    /// <summary>
    /// Nullable bool, so null is a third state beside true and false.
    /// </summary>
    public bool? ScoreOutOfTwenty { get; set; }
}
