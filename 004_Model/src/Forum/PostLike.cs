/*
 * Maps a PostLike row of the Forum schema, linking a PostId with a UserId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("PostLike", Schema = "Forum")]
public class PostLike : BaseModel
{
    public int PostLikeId { get; set; }
    public int PostId { get; set; }
    public int UserId { get; set; }
}
