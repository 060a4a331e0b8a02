/*
 * Links a SectionDetailId to a TopicId in LearningPath.SectionDetailTopic, with no Key attribute
 * and no BaseModel base.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailTopic", Schema = "LearningPath")]
public class SectionDetailTopic
    {
#region Properties

 #region *** Primary Keys ***
                            public int SectionDetailId { get; set; }
            public int TopicId { get; set; }
 #endregion

 #endregion
    }
