using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Framework.Setting;
using Service.LMS.Branch.Response;

namespace Service.LMS.Branch;

public class BranchService : BaseService, IBranchService
{
    public BranchService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetBranchIdResponse GetBranchId(string url)
    {
        // The repository trims the URL, so a missing one finds nothing here. The message is in the found branch's
        // texts (else the default branch's), in the default language: the request carries no other.
        var branchId = string.IsNullOrWhiteSpace(url) ? null : UnitOfWork.BranchRepository.GetchBranchIdByUrl(url);
        var request = new BaseRequest { BranchId = branchId ?? SandBoxManager.GetSettingInfo.DefaultBranchId, Language = ELanguage.Farsi };
        return new GetBranchIdResponse
        {
            MessageResponse = GenerateMessageResponse(request, branchId == null ? EBaseMessageStatusCode.RecordNotFound : EBaseMessageStatusCode.Success),
            BranchId = branchId ?? 0
        };
    }

    public ListResponse<Model.LMS.Branch> GetBranchList(BaseRequest baseRequest) => new()
    {
        MessageResponse = GenerateMessageResponse(baseRequest),
        Items = UnitOfWork.BranchRepository.GetList().OrderBy(a => a.OrderIndex).ThenBy(a => a.BranchId).ToList()
    };
}
