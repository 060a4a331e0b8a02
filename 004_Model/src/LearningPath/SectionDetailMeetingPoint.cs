/*
 * Maps the LearningPath.SectionDetailMeetingPoint table, storing an int Point for a
 * SectionDetailMeetingId and UserId pair; its id has no Key attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailMeetingPoint", Schema = "LearningPath")]
public class SectionDetailMeetingPoint : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                
            public int SectionDetailMeetingPointId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int SectionDetailMeetingId { get; set; }
            public int UserId { get; set; }
            public int Point { get; set; }
 #endregion

 #endregion
    }
