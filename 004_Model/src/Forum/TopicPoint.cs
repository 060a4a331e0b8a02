/*
 * Maps the Forum.TopicPoint table, storing an int Point for a TopicId and UserId pair; its id
 * carries no Key attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("TopicPoint", Schema = "Forum")]
public class TopicPoint : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                
            public int TopicPointId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int TopicId { get; set; }
            public int UserId { get; set; }
            public int Point { get; set; }
 #endregion

 #endregion
    }
