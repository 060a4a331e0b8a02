/*
 * Maps the Forum.TopicScore table, holding a float Score with a TopicId and UserId; TopicScoreLog
 * rows carry its TopicScoreId by name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("TopicScore", Schema = "Forum")]
public class TopicScore : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                
            public int TopicScoreId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int TopicId { get; set; }
            public int UserId { get; set; }
            public float Score { get; set; }
 #endregion

 #endregion
    }
