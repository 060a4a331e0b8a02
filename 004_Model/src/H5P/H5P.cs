/*
 * Maps an H5P row in the H5P schema, linked by SectionDetailId, with a title, Link and IsPublic
 * flag; Score, StartDate and EndDate are nullable.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.H5P;

[Table("H5P", Schema = "H5P")]
public class H5P : BaseModel
{
    public int H5PId { get; set; }
    public int SectionDetailId { get; set; }
    public string Title { get; set; }
    public string Link { get; set; }
    public bool IsPublic { get; set; }
    public float? Score { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
}
