/*
 * Maps the LearningPath.SectionDetailMeetingCompletionCondition table, tying an int Condition code
 * and an optional percentage to a SectionDetailMeetingId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("SectionDetailMeetingCompletionCondition", Schema = "LearningPath")]
public class SectionDetailMeetingCompletionCondition : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                
            public int SectionDetailMeetingCompletionConditionId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int Condition { get; set; }
            /// <summary>
            /// An int, so 62.5 can't be stored; no range is enforced here.
            /// </summary>
            public int? PercentageOfRequiredTime { get; set; }
            public int SectionDetailMeetingId { get; set; }
 #endregion

 #endregion
    }
