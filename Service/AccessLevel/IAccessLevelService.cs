using Framework.Enums;
using Service.AccessLevel.Request;

namespace Service.AccessLevel;

public interface IAccessLevelService
{
    /// <summary>
    /// Whether the signed-in user may do the operation on the entity (rules at AccessLevelService.HasAccess).
    /// </summary>
    bool HasAccess(HasAccessRequest request);

    /// <summary>
    /// Whether the branch has turned the module off (a Basic.DisabledModule row).
    /// </summary>
    bool IsModuleDisabled(EModules module, int branchId);
}
