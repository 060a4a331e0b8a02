/*
 * Groups questions under titled structures; the nullable ParentId allows a structure with no
 * parent, and an optional order index, user, byte usage status and entity link complete it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("QuestionStructure", Schema = "Exam")]
public class QuestionStructure : BaseModel
{
    [Key]
    public int QuestionStructureId { get; set; }
    public string QuestionStructureTitle { get; set; }
    public int? OrderIndex { get; set; }
    public int? UserId { get; set; }
    public int? ParentId { get; set; }
    public byte UsageStatus { get; set; }
    public int? EntityType { get; set; }
    public int? EntityId { get; set; }
}
