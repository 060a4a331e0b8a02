/*
 * Maps the Forum.TopicCompletionCondition table, tying an int Condition code and an optional
 * PostCount to a TopicId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("TopicCompletionCondition", Schema = "Forum")]
public class TopicCompletionCondition : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                
            /// <summary>
            /// This id carries no Key attribute.
            /// </summary>
            public int TopicCompletionConditionId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int Condition { get; set; }
            public int? PostCount { get; set; }
            public int TopicId { get; set; }
 #endregion

 #endregion
    }
