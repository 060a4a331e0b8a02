/*
 * Maps the LearningPath.SectionDetailMeeting table: a titled meeting under a SectionDetailId, with
 * a description and an optional float Score.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailMeeting", Schema = "LearningPath")]
public class SectionDetailMeeting : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                
            /// <summary>
            /// No Key attribute; the meeting's status, condition, point, score and session rows
            /// carry this id by name.
            /// </summary>
            public int SectionDetailMeetingId { get; set; }
 #endregion
 #region *** Primary Props ***
            public string Title { get; set; }
            public string Description { get; set; }
            public int SectionDetailId { get; set; }
            public float? Score { get; set; }
 #endregion

 #endregion
    }
