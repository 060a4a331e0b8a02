/*
 * Maps the LearningPath.SectionDetailMeetingScore table, storing a non-nullable float Score for a
 * SectionDetailMeetingId and UserId pair; its id has no Key attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailMeetingScore", Schema = "LearningPath")]
public class SectionDetailMeetingScore : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                
            public int SectionDetailMeetingScoreId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int SectionDetailMeetingId { get; set; }
            public int UserId { get; set; }
            public float Score { get; set; }
 #endregion

 #endregion
    }
