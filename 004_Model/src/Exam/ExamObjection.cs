/*
 * Maps the Exam.ExamObjection table: objection text with a UserId and an ExamId; its key matches
 * ExamObjectionFeedBack.ExamObjectionId by name and type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("ExamObjection", Schema = "Exam")]
public class ExamObjection : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int ExamObjectionId { get; set; }
 #endregion
 #region *** Primary Props ***
            public string Objection { get; set; }
            public int UserId { get; set; }
            public int ExamId { get; set; }
 #endregion

 #endregion
    }
