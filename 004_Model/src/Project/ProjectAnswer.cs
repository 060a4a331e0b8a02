/*
 * A user's answer text for a project. Unlike PracticeAnswer, IsRead here is a plain bool, so it
 * cannot be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Project;

[Table("ProjectAnswer", Schema = "Project")]
public class ProjectAnswer : BaseModel
{
    [Key]
    public int ProjectAnswerId { get; set; }

    public int ProjectId { get; set; }

    public int UserId { get; set; }

    public string SentAnswer { get; set; }

    public bool IsRead { get; set; }
}
