/*
 * Maps the LearningPath.SectionDetailMeetingActivityStatus table; each row joins a
 * SectionDetailMeetingId and a UserId with an int Status and a viewed flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailMeetingActivityStatus", Schema = "LearningPath")]
public class SectionDetailMeetingActivityStatus : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int SectionDetailMeetingActivityStatusId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int SectionDetailMeetingId { get; set; }
            public int UserId { get; set; }
            /// <summary>
            /// Plain int with no allowed values defined here; IsViewed is stored separately from
            /// it.
            /// </summary>
            public int Status { get; set; }
            public bool IsViewed { get; set; }
 #endregion

 #endregion
    }
