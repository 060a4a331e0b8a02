/*
 * Maps the Exam.ExamParticipantStatus table, pairing an ExamId and a UserId with an int
 * UserExamStatus code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("ExamParticipantStatus", Schema = "Exam")]
public class ExamParticipantStatus : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int ExamParticipantStatusId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int ExamId { get; set; }
            public int UserId { get; set; }
            /// <summary>
            /// Plain int; this class defines no allowed range for it.
            /// </summary>
            public int UserExamStatus { get; set; }
 #endregion

 #endregion
    }
