/*
 * Maps the Forum.TopicScoreLog table, recording a NewScore and an optional OldScore against a
 * TopicScoreId and UserId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("TopicScoreLog", Schema = "Forum")]
public class TopicScoreLog : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                
            public int TopicScoreLogId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int UserId { get; set; }
            public int TopicScoreId { get; set; }
            public float NewScore { get; set; }
            /// <summary>
            /// Nullable, so a log row can have no previous score, while NewScore is always set.
            /// </summary>
            public float? OldScore { get; set; }
 #endregion

 #endregion
    }
