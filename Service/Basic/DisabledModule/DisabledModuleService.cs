/*
 * Lists the modules disabled for the request's branch by joining two reads in memory.
 */
using Data.UnitOfWork;
using Service.Basic.DisabledModule.Request;
using Service.Basic.DisabledModule.Response;

namespace Service.Basic.DisabledModule;

public class DisabledModuleService : BaseService, IDisabledModuleService
{
    public DisabledModuleService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public DisabledModuleResponse DisabledModule(DisabledModuleRequest request)
    {
        // The branch's rows shrink to a set of module ids, so duplicate rows give one module.
        var moduleIds = UnitOfWork.DisabledModuleRepository.GetList("where BranchId=@BranchId", new { request.BranchId })
            .Select(a => a.ModuleId).ToHashSet();
        // Every module is loaded and kept only when its id is in the set, ordered by id, so an
        // empty set gives an empty list.
        return new DisabledModuleResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.ModuleRepository.GetList().Where(a => moduleIds.Contains(a.ModuleId)).OrderBy(a => a.ModuleId).ToList()
        };
    }
}
