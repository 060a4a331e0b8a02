/*
 * Maps the Exam.DescriptiveQuestion table, keyed by DescriptiveQuestionId, holding answer text, a
 * question id, attachment settings and a float score.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("DescriptiveQuestion", Schema = "Exam")]
public class DescriptiveQuestion : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int DescriptiveQuestionId { get; set; }
 #endregion
 #region *** Primary Props ***
            public string Answer { get; set; }
            public int QuestionId { get; set; }
            public bool IsAllowedForAttachment { get; set; }
            /// <summary>
            /// Nullable, so a row can carry no attachment file id even when IsAllowedForAttachment
            /// is true.
            /// </summary>
            public int? AttachmentFileId { get; set; }
            public float Score { get; set; }
        #endregion

        #endregion
    }
