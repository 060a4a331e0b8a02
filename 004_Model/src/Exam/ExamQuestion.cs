/*
 * Maps an ExamQuestion row of the Exam schema, pairing one ExamId with one QuestionId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("ExamQuestion", Schema = "Exam")]
public class ExamQuestion : BaseModel
{
    public int ExamQuestionId { get; set; }
    public int ExamId { get; set; }
    public int QuestionId { get; set; }
}
