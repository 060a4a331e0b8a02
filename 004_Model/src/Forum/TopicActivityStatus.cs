/*
 * Maps the Forum.TopicActivityStatus table; each row joins a TopicId and a UserId with an int
 * Status and a viewed flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("TopicActivityStatus", Schema = "Forum")]
public class TopicActivityStatus : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int TopicActivityStatusId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int TopicId { get; set; }
            public int UserId { get; set; }
            public int Status { get; set; }
            /// <summary>
            /// Non-nullable bool, so it is false on a new object.
            /// </summary>
            public bool IsViewed { get; set; }
 #endregion

 #endregion
    }
