/*
 * Stores an integer Point tied to one user and one exam, the exam counterpart of
 * AttachmentFilePoint.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("ExamPoint", Schema = "Exam")]
public class ExamPoint : BaseModel
{
    [Key]
    public int ExamPointId { get; set; }
    public int ExamId { get; set; }
    public int UserId { get; set; }
    public int Point { get; set; }
}
