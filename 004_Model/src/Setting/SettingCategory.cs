/*
 * Link row placing a setting definition in a setting group.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Setting;

[Table("SettingCategory", Schema = "Setting")]
public class SettingCategory
{
    public int DefinitionId { get; set; }

    public int SettingGroupId { get; set; }
}
