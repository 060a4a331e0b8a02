/*
 * Per-user status row for a Scorm item, holding a numeric Status code and an IsViewed flag, keyed
 * by ScormActivityStatusId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Scorm;
[Table("ScormActivityStatus", Schema = "Scorm")]
public class ScormActivityStatus:BaseModel
{
    [Key]
    public int ScormActivityStatusId { get; set; }

    public int ScormId { get; set; }

    public int UserId { get; set; }

    public int Status { get; set; }

    public bool IsViewed { get; set; }
}
