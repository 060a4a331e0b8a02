using Data.LMS.Term.Dto;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Service.LMS.Term.Dto;
using Service.LMS.Term.Request;
using Service.LMS.Term.Response;

namespace Service.LMS.Term;

public class TermService : BaseService, ITermService
{
    /// <summary>
    /// Translation key of a term's title (006 TranslationKey.TermTitle); the English title is stored under it.
    /// </summary>
    private const int TermTitleKey = 4;

    public TermService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetTermListResponse GetTermList(BaseRequest request)
    {
        var terms = UnitOfWork.TermRepository.GetList("where BranchId=@BranchId or IsGlobal=1", new { request.BranchId })
            .OrderByDescending(a => a.StartDate).ThenByDescending(a => a.TermId);
        return new GetTermListResponse { MessageResponse = GenerateMessageResponse(request), Items = ToDtos(request, terms) };
    }

    public TermResponse AddTerm(AddTermRequest request)
    {
        if (string.IsNullOrWhiteSpace(request.PersianTermTitle) || string.IsNullOrWhiteSpace(request.TermCode))
            return new TermResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.MissingInformation) };

        // The request has no visibility switches: a term added here is open to its students.
        var term = new Model.LMS.Term
        {
            BranchId = request.BranchId, ResourceId = Guid.NewGuid(), IsAbledToViewForStudent = true, IsAbledToDownloadForStudent = true,
            CreateDateTime = DateTime.Now
        };
        Fill(term, request);
        term.TermId = UnitOfWork.TermRepository.Add(term) ?? 0;
        SetEnglishTitle(term, request.EnglishTermTitle);
        return new TermResponse { MessageResponse = GenerateMessageResponse(request), TermId = term.TermId };
    }

    public TermResponse UpdateTerm(UpdateTermRequest request)
    {
        var term = BranchTerm(request, request.TermId);
        if (term == null)
            return new TermResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        if (string.IsNullOrWhiteSpace(request.PersianTermTitle) || string.IsNullOrWhiteSpace(request.TermCode))
            return new TermResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.MissingInformation) };

        Fill(term, request);
        term.UpdateDateTime = DateTime.Now;
        UnitOfWork.TermRepository.Update(term);
        SetEnglishTitle(term, request.EnglishTermTitle);
        return new TermResponse { MessageResponse = GenerateMessageResponse(request), TermId = term.TermId };
    }

    public TermResponse DeleteTerm(DeleteTermRequest request)
    {
        var term = BranchTerm(request, request.TermId);
        if (term == null)
            return new TermResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        var parameters = new { term.TermId };
        if (UnitOfWork.PresentedLessonRepository.Exist("where TermId=@TermId", parameters) || UnitOfWork.CertificateRepository.Exist("where TermId=@TermId", parameters))
            return new TermResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordIsInUse), TermId = term.TermId };

        UnitOfWork.TranslationRepository.DeleteList("where ResourceId=@ResourceId", new { term.ResourceId });
        UnitOfWork.TermRepository.Delete(term.TermId);
        return new TermResponse { MessageResponse = GenerateMessageResponse(request), TermId = term.TermId };
    }

    public GetTermListResponse GetUserTermList(GetUserTermListRequest request)
    {
        return new GetTermListResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = ToDtos(request, UnitOfWork.TermRepository.GetUserTermList(request.CurrentUser.UserId, request.BranchId))
        };
    }

    public GetUserTermWorkBookResponse GetUserTermWorkBook(GetUserTermWorkBookRequest request) =>
        WorkBook(request, false, () => UnitOfWork.TermRepository.GetUserTermWorkBook(request.TermId, request.CurrentUser.UserId));

    public GetUserTermWorkBookResponse GetDownloadableUserTermWorkBook(GetUserTermWorkBookRequest request) =>
        WorkBook(request, true, () => UnitOfWork.TermRepository.GetPresentedLessonsOfTermWorkBook(request.TermId, request.CurrentUser.UserId));

    private GetUserTermWorkBookResponse WorkBook(GetUserTermWorkBookRequest request, bool download, Func<List<UserTermWorkBookDto>> items)
    {
        var term = UnitOfWork.TermRepository.Get(request.TermId);
        if (term == null || (term.BranchId != request.BranchId && !term.IsGlobal))
            return new GetUserTermWorkBookResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        if (!term.IsAbledToViewForStudent || (download && !term.IsAbledToDownloadForStudent))
            return new GetUserTermWorkBookResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.AccessDenied) };

        var list = items();
        var scored = list.Where(a => (a.FinalScore ?? a.Score) != null).ToList();
        var scoredUnits = scored.Sum(a => (double)a.UnitCount);
        return new GetUserTermWorkBookResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            TermId = term.TermId,
            TermTitle = ToDtos(request, new[] { term }).Single().TermTitle,
            TermCode = term.TermCode,
            Items = list,
            TotalUnitCount = list.Sum(a => (double)a.UnitCount),
            Average = scoredUnits > 0 ? scored.Sum(a => (a.FinalScore ?? a.Score).Value * a.UnitCount) / scoredUnits : null
        };
    }

    /// <summary>
    /// A term of the request's branch, or null.
    /// </summary>
    private Model.LMS.Term BranchTerm(BaseRequest request, int termId)
    {
        var term = UnitOfWork.TermRepository.Get(termId);
        return term?.BranchId == request.BranchId ? term : null;
    }

    private static void Fill(Model.LMS.Term term, AddTermRequest request)
    {
        term.TermTitle = request.PersianTermTitle;
        term.TermCode = request.TermCode;
        term.TermDescription = request.TermDescription;
        term.StartDate = request.StartDate;
        term.EndDate = request.EndDate;
    }

    private void SetEnglishTitle(Model.LMS.Term term, string title)
    {
        var translation = UnitOfWork.TranslationRepository.Get("where ResourceId=@ResourceId and LanguageId=@LanguageId and TranslateKey=@TranslateKey",
            new { term.ResourceId, LanguageId = (int)ELanguageType.En, TranslateKey = TermTitleKey });
        if (translation == null)
        {
            if (!string.IsNullOrWhiteSpace(title))
                UnitOfWork.TranslationRepository.AddTranslation((int)ELanguageType.En, title, term.ResourceId, TermTitleKey);
            return;
        }
        translation.Value = title;
        translation.UpdateDateTime = DateTime.Now;
        UnitOfWork.TranslationRepository.Update(translation);
    }

    private List<TermDto> ToDtos(BaseRequest request, IEnumerable<Model.LMS.Term> terms)
    {
        var english = UnitOfWork.TranslationRepository.GetList("where LanguageId=@LanguageId and TranslateKey=@TranslateKey",
                new { LanguageId = (int)ELanguageType.En, TranslateKey = TermTitleKey })
            .GroupBy(a => a.ResourceId).ToDictionary(a => a.Key, a => a.First().Value);
        return terms.Select(a =>
        {
            var englishTitle = english.GetValueOrDefault(a.ResourceId);
            return new TermDto
            {
                TermId = a.TermId,
                TermTitle = (int)request.Language == (int)ELanguageType.En && !string.IsNullOrWhiteSpace(englishTitle) ? englishTitle : a.TermTitle,
                PersianTermTitle = a.TermTitle,
                EnglishTermTitle = englishTitle,
                TermCode = a.TermCode,
                TermDescription = a.TermDescription,
                StartDate = a.StartDate,
                EndDate = a.EndDate
            };
        }).ToList();
    }
}
