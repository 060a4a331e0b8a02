/*
 * Integer points stored per user and Scorm item, linked by ScormId and UserId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Scorm;
[Table("ScormPoint", Schema = "Scorm")]
public class ScormPoint : BaseModel
{
    public int ScormPointId { get; set; }

    public int ScormId { get; set; }

    public int UserId { get; set; }

    public int Point { get; set; }
}
