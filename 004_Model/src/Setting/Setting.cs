/*
 * Branch-specific value for a setting definition, stored as a string and linked through
 * DefinitionId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Setting;

[Table("Setting", Schema = "Setting")]
public class Setting : BaseModel
{
    [Key]
    public int SettingId { get; set; }

    public int DefinitionId { get; set; }

    public int BranchId { get; set; }

    public string SettingValue { get; set; }
}
