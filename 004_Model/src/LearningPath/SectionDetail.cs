/*
 * Maps the LearningPath.SectionDetail table: an optional SectionId and OrderId, sample and active
 * flags, point and score requirements and a description.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetail", Schema = "LearningPath")]
public class SectionDetail : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int SectionDetailId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int? OrderId { get; set; }
            public int? SectionId { get; set; }
            public bool IsSample { get; set; }
            public bool IsActive { get; set; }
            public int? CompletionPoint { get; set; }
            /// <summary>
            /// RequiredPoint is an int while RequiredScore is a float, so only the score can hold
            /// fractions such as 12.5.
            /// </summary>
            public int? RequiredPoint { get; set; }
            public float? RequiredScore { get; set; }
            public string Description { get; set; }
 #endregion

 #endregion
    }
