/*
 * Maps the Forum.PostDisLike table, recording a PostId and UserId pair under its own key; the
 * class does not stop duplicate pairs.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("PostDisLike", Schema = "Forum")]
public class PostDisLike : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int PostDisLikeId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int PostId { get; set; }
            public int UserId { get; set; }
 #endregion

 #endregion
    }
