/*
 * Links a SectionDetailId to a ProjectId in LearningPath.SectionDetailProject, with no Key
 * attribute and no BaseModel base.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailProject", Schema = "LearningPath")]
public class SectionDetailProject
    {
#region Properties

 #region *** Primary Keys ***
                            public int SectionDetailId { get; set; }
            public int ProjectId { get; set; }
 #endregion

 #endregion
    }
