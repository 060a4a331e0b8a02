/*
 * Links a SectionDetailId to a PracticeId in LearningPath.SectionDetailPractice, with no Key
 * attribute and no BaseModel base.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailPractice", Schema = "LearningPath")]
public class SectionDetailPractice
    {
#region Properties
 #region *** Primary Keys ***
                            public int SectionDetailId { get; set; }
            public int PracticeId { get; set; }
 #endregion

 #endregion
    }
