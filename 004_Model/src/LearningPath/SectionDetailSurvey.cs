/*
 * Links a SectionDetailId to a SurveyId in LearningPath.SectionDetailSurvey, with no Key attribute
 * and no BaseModel base.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailSurvey", Schema = "LearningPath")]
public class SectionDetailSurvey
    {
#region Properties

 #region *** Primary Keys ***
                            public int SectionDetailId { get; set; }
            public int SurveyId { get; set; }
 #endregion

 #endregion
    }
