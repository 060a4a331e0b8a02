/*
 * Maps a Forum row of the Forum schema: a title plus an EntityType and EntityId pair.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("Forum", Schema = "Forum")]
public class Forum : BaseModel
{
    public int ForumId { get; set; }
    public string Title { get; set; }
    public int EntityType { get; set; }
    public int EntityId { get; set; }
}
