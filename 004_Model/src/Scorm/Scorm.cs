/*
 * Scorm record holding a title, a description and a stored file name. It also has an optional
 * organization count, score and date window, and a nullable IsPublic flag, where null differs from
 * false.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Scorm;

[Table("Scorm", Schema = "Scorm")]
public class Scorm : BaseModel
{
    [Key]
    public int ScormId { get; set; }

    public string ScormTitle { get; set; }

    public string ScormDescription { get; set; }

    public int? OrganizationCount { get; set; }

    public string FileName { get; set; }

    public float? Score { get; set; }

    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public bool? IsPublic { get; set; }
}
