/*
 * Row shape pairing a setting's stored value with its definition name.
 */
namespace Data.Setting.Setting.Dtos;

public class CustomSettingByValue
{
    public string SettingValue { get; set; }
    public string DefinitionName { get; set; }
}
