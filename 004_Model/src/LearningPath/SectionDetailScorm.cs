/*
 * Links a ScormId to a SectionDetailId in LearningPath.SectionDetailScorm, with no Key attribute
 * and no BaseModel base.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailScorm", Schema = "LearningPath")]
public class SectionDetailScorm
    {
#region Model

 #region *** Primary Keys ***
                        public int ScormId { get; set; }
            public int SectionDetailId { get; set; }
 #endregion

 #endregion
    }
