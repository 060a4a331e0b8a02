// Database number: NotSpecified 0, a ModuleId no Basic.DisabledModule row holds.
namespace Framework.Enums;

/// <summary>
/// Module of an operation; NotSpecified (0) stands for an operation row with no module.
/// </summary>
public enum EModule
{
    NotSpecified = 0,
}
