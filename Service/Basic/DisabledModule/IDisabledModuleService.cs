using Service.Basic.DisabledModule.Request;
using Service.Basic.DisabledModule.Response;

namespace Service.Basic.DisabledModule;

public interface IDisabledModuleService
{
    /// <summary>
    /// The modules the branch has turned off (Basic.DisabledModule rows), with their titles.
    /// </summary>
    DisabledModuleResponse DisabledModule(DisabledModuleRequest request);
}
