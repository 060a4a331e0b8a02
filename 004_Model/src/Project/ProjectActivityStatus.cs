/*
 * Per-user status row for a project, holding a numeric Status code and an IsViewed flag. It has
 * the same shape as the practice and survey status rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Project;

[Table("ProjectActivityStatus", Schema = "Project")]
public class ProjectActivityStatus : BaseModel
{
    [Key]
    public int ProjectActivityStatusId { get; set; }

    public int ProjectId { get; set; }

    public int UserId { get; set; }

    public bool IsViewed { get; set; }

    public int Status { get; set; }
}
