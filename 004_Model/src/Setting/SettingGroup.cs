/*
 * Titled setting group. The nullable ParentId lets a group sit under another group.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Setting;

[Table("SettingGroup", Schema = "Setting")]
public class SettingGroup : BaseModel
{
    public int SettingGroupId { get; set; }

    public int? ParentId { get; set; }

    public string SettingGroupTitle { get; set; }
}
