/*
 * Maps a PostView row in the Forum schema, holding a PostId, a TopicId and a UserId together.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("PostView", Schema = "Forum")]
public class PostView : BaseModel
{
    public int PostViewId { get; set; }
    public int PostId { get; set; }
    public int TopicId { get; set; }
    public int UserId { get; set; }
}
