/*
 * Maps the Exam.ExamObjectionFeedBack table; each row stores feedback text with a UserId and an
 * ExamObjectionId matching ExamObjection's key by name and type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("ExamObjectionFeedBack", Schema = "Exam")]
public class ExamObjectionFeedBack : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int ExamObjectionFeedBackId { get; set; }
 #endregion
 #region *** Primary Props ***
            public string FeedBack { get; set; }
            public int UserId { get; set; }
            public int ExamObjectionId { get; set; }
 #endregion

        #endregion
    }
