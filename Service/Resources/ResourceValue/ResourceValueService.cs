/*
 * Returns a branch's resource texts for the requested language. The ELanguage value is cast to int
 * as the repository's language key, and the same source feeds ServiceUtility's message texts. The
 * result is materialized with ToList.
 */
using Data.UnitOfWork;
using Service.Resources.ResourceValue.Request;
using Service.Resources.ResourceValue.Response;

namespace Service.Resources.ResourceValue;

public class ResourceValueService : BaseService, IResourceValueService
{
    public ResourceValueService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetResourceValueLanguageResponse GetResourceValueLanguage(GetResourceValueLanguageRequest request)
    {
        return new GetResourceValueLanguageResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.ResourceValueRepository.CustomResourceValue(request.BranchId, (int)request.Language).ToList()
        };
    }
}
