/*
 * Lists the languages a branch offers. The branch's language ids are gathered into a set, then the
 * full language list is filtered by that set and ordered by LanguageId.
 */
using Data.UnitOfWork;
using Service.Language.Language.Request;
using Service.Language.Language.Response;

namespace Service.Language.Language;

public class LanguageService : BaseService, ILanguageService
{
    public LanguageService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetLanguageListResponse GetLanguageList(LanguageRequest request)
    {
        // The set gives fast lookups in the filter below and merges duplicate branch links into
        // one.
        var languageIds = UnitOfWork.LanguageBranchRepository.GetList("where BranchId=@BranchId", new { request.BranchId })
            .Select(a => a.LanguageId).ToHashSet();
        return new GetLanguageListResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Languages = UnitOfWork.LanguageRepository.GetList().Where(a => languageIds.Contains(a.LanguageId))
                .OrderBy(a => a.LanguageId).ToList()
        };
    }
}
