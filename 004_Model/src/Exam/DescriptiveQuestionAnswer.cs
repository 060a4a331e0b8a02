/*
 * Maps the Exam.DescriptiveQuestionAnswer table: answer text with an ExamQuestionId and a UserId,
 * plus an optional attachment id and score.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("DescriptiveQuestionAnswer", Schema = "Exam")]
public class DescriptiveQuestionAnswer : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int DescriptiveQuestionAnswerId { get; set; }
 #endregion
 #region *** Primary Props ***
            public string Answer { get; set; }
            public int ExamQuestionId { get; set; }
            public int UserId { get; set; }
            public int? AttachmentFileId { get; set; }
            /// <summary>
            /// Nullable float, unlike DescriptiveQuestion.Score, so an answer row can be saved
            /// before any score is set.
            /// </summary>
            public float? Score { get; set; }
        #endregion

        #endregion
    }
