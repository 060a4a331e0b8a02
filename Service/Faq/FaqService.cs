/*
 * Lists a branch's FAQ entries, sorted by FaqId, with the standard message of the request.
 */
using Data.UnitOfWork;
using Service.Faq.Request;
using Service.Faq.Response;

namespace Service.Faq;

public class FaqService : BaseService, IFaqService
{
    public FaqService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetFaqListResponse GetFaqList(GetFaqListRequest request)
    {
        return new GetFaqListResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.FaqRepository.GetList("where BranchId=@BranchId", new { request.BranchId })
                .OrderBy(a => a.FaqId).ToList()
        };
    }
}
