/*
 * Maps the Exam.AutoExamInfo table; each row carries an AutoExamId with the same name and type as
 * AutoExam's key, plus three ids and a question count.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("AutoExamInfo", Schema = "Exam")]
public class AutoExamInfo : BaseModel
{
    #region Properties

    #region *** Primary Keys ***
    [Key]
    public int AutoExamInfoId { get; set; }
    #endregion

    #region *** Primary Props ***
    public int AutoExamId { get; set; }
    public int QuestionStructureId { get; set; }
    public int DifficultyDegreeId { get; set; }
    /// <summary>
    /// A byte, so it can only hold values from 0 to 255.
    /// </summary>
    public byte QuestionChoiceType { get; set; }
    public int QuestionCount { get; set; }
    #endregion

    #endregion
}
