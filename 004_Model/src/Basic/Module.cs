/*
 * Describes a module with a title, an icon, an optional HashStatus string, and a validity window
 * whose start and end may each be null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("Module", Schema = "Basic")]
public class Module : BaseModel
{
    public int ModuleId { get; set; }
    public string ModuleTitle { get; set; }
    public string? HashStatus { get; set; }
    public string ModuleIcon { get; set; }
    public DateTime? ValidityStartDate { get; set; }
    public DateTime? ValidityEndDate { get; set; }
}
