/*
 * Links a SectionDetailId to an ExamId in LearningPath.SectionDetailExam, with no Key attribute
 * and no BaseModel base.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailExam", Schema = "LearningPath")]
public class SectionDetailExam
    {
#region Properties

 #region *** Primary Keys ***
                            public int SectionDetailId { get; set; }
            public int ExamId { get; set; }
 #endregion

 #endregion
    }
