// Database numbers (Basic.DisabledModule.ModuleId): Notification 11 and ContentRepository 27 as in 006 Modules;
// LearningToolsModule 35, Repository 36.
namespace Framework.Enums;

/// <summary>
/// A module a branch may switch off.
/// </summary>
public enum EModules
{
    Notification = 11,
    ContentRepository = 27,
    LearningToolsModule = 35,
    Repository = 36,
}
