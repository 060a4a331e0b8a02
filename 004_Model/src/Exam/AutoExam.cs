/*
 * Maps one row of the Exam.AutoExam table, keyed by AutoExamId, holding two float point values and
 * two exam ids.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Model.Exam;

[Table("AutoExam", Schema = "Exam")]
public class AutoExam : BaseModel
{
    #region Properties

    #region *** Primary Keys ***
    [Key]
    public int AutoExamId { get; set; }
    #endregion
    #region *** Primary Props ***
    public float PositivePoint { get; set; }
    public float NegetivePoint { get; set; }
    public int ExamId { get; set; }
    /// <summary>
    /// Nullable, unlike ExamId, so this column may be left unset.
    /// </summary>
    public int? Exam_Id { get; set; }
    #endregion

    #endregion
}
