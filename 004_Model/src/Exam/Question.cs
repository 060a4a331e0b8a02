/*
 * Describes an exam question: its text and code-format text, suggested time, difficulty,
 * structure, choice type, text direction, self-estimation flag and an optional attached file.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("Question", Schema = "Exam")]
public class Question : BaseModel
{
    [Key]
    public int QuestionId { get; set; }
    public string? QuestionText { get; set; }
    public string? QuestionCodeFormat { get; set; }
    /// <summary>
    /// SuggestedTime is a nullable DateTime rather than a TimeSpan, so any duration it holds is
    /// read from a date value.
    /// </summary>
    public DateTime? SuggestedTime { get; set; }
    public int? UserId { get; set; }
    public int DifficultyDegreeId { get; set; }
    public string? Description { get; set; }
    public int QuestionStructureId { get; set; }
    public byte ChoiceType { get; set; }
    public bool IsLeftToRight { get; set; }
    public bool IsAllowedForSelfEstimation { get; set; }
    public int? AttachmentFileId { get; set; }
}
