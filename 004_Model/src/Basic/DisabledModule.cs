/*
 * Marks a module as disabled for a branch; all three ids carry [Key], marking them together as the
 * key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("DisabledModule", Schema = "Basic")]
public class DisabledModule : BaseModel
{
    [Key]
    public int DisabledModuleId { get; set; }
    [Key]
    public int ModuleId { get; set; }
    [Key]
    public int BranchId { get; set; }
}
