/*
 * Stores a user's written answer to a UserAutoExamQuestion, with optional text, an optional
 * attachment file id and a nullable Score, so an answer may exist with no score yet.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

#region UserAutoExamDescriptiveQuestionAnswer

[Table("UserAutoExamDescriptiveQuestionAnswer", Schema = "Exam")]
public class UserAutoExamDescriptiveQuestionAnswer : BaseModel
{
    [Key]
    public int UserAutoExamDescriptiveQuestionAnswerId { get; set; }
    public string? Answer { get; set; }
    public int UserAutoExamQuestionId { get; set; }
    public int? AttachmentFileId { get; set; }
    public float? Score { get; set; }
}

#endregion
