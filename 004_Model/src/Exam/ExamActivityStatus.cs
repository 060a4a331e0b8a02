/*
 * Maps the Exam.ExamActivityStatus table; each row joins an ExamId and a UserId with an int Status
 * and a viewed flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("ExamActivityStatus", Schema = "Exam")]
public class ExamActivityStatus : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int ExamActivityStatusId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int ExamId { get; set; }
            public int UserId { get; set; }
            /// <summary>
            /// Plain int; this class defines no set of allowed values.
            /// </summary>
            public int Status { get; set; }
            public bool IsViewed { get; set; }
 #endregion

 #endregion
    }
