/*
 * Maps a Topic row in the Forum schema, linked by ForumId, with a title and description; Score,
 * StartDate and EndDate are nullable.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("Topic", Schema = "Forum")]
public class Topic : BaseModel
{
    public int TopicId { get; set; }
    public int ForumId { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public float? Score { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
}
