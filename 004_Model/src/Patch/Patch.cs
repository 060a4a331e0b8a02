/*
 * Patch record storing a version string along with the inherited timestamps.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Patch;

[Table("Patch", Schema = "Patch")]
public class Patch : BaseModel
{
    public int PatchId { get; set; }

    public string Version { get; set; }
}
