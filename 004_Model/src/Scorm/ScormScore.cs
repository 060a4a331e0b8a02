/*
 * Float score a user reached on a Scorm item, keyed by ScormScoreId and stored per ScormId and
 * UserId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Scorm;

[Table("ScormScore", Schema = "Scorm")]
public class ScormScore :BaseModel
{
    [Key]
    public int ScormScoreId { get; set; }

    public int ScormId { get; set; }

    public int UserId { get; set; }

    public float Score { get; set; }
}
