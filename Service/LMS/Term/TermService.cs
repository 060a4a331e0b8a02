/*
 * Manages a branch's terms: listing, adding, editing and deleting them, and building a signed-in
 * user's workbook for a term. The term row holds the Persian title. The English title lives in the
 * translation table under the term's ResourceId and TermTitleKey. SetEnglishTitle writes that
 * translation, and ToDtos reads all such translations in one query to pick each term's displayed
 * title by the request's language. Both workbook endpoints share WorkBook, which checks the term's
 * branch and switches before it runs the repository query passed in and computes unit totals and
 * the weighted average.
 */
using Data.LMS.Term.Dto;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Service.LMS.Term.Dto;
using Service.LMS.Term.Request;
using Service.LMS.Term.Response;

namespace Service.LMS.Term;

public class TermService : BranchRowService<Model.LMS.Term>, ITermService
{
    /// <summary>
    /// Translation key of a term's title (006 TranslationKey.TermTitle); the English title is stored under it.
    /// </summary>
    private const int TermTitleKey = 4;

    public TermService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility, unitOfWork.TermRepository)
    {
    }

    public ListResponse<TermDto> GetTermList(BaseRequest request)
    {
        // Global terms are listed to every branch. Descending StartDate puts terms with no start
        // date last, because LINQ orders null lowest. Ties put the higher TermId first.
        var terms = UnitOfWork.TermRepository.GetList("where BranchId=@BranchId or IsGlobal=1", new { request.BranchId })
            .OrderByDescending(a => a.StartDate).ThenByDescending(a => a.TermId);
        return new ListResponse<TermDto> { MessageResponse = GenerateMessageResponse(request), Items = ToDtos(request, terms) };
    }

    public RowResponse AddTerm(AddTermRequest request)
    {
        // Only the Persian title and the code are required. The English title, description and
        // dates may be empty.
        if (string.IsNullOrWhiteSpace(request.PersianTermTitle) || string.IsNullOrWhiteSpace(request.TermCode))
            return new RowResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.MissingInformation) };

        // The request has no visibility switches: a term added here is open to its students.
        var term = new Model.LMS.Term { BranchId = request.BranchId, ResourceId = Guid.NewGuid(), IsAbledToViewForStudent = true, IsAbledToDownloadForStudent = true };
        // The row must exist before the English title is stored. TermId is copied from the add
        // response's Id, and the translation is keyed by the ResourceId set above.
        Fill(term, request);
        var response = Add(request, term);
        term.TermId = response.Id;
        SetEnglishTitle(term, request.EnglishTermTitle);
        return response;
    }

    public RowResponse UpdateTerm(UpdateTermRequest request)
    {
        if (string.IsNullOrWhiteSpace(request.PersianTermTitle) || string.IsNullOrWhiteSpace(request.TermCode))
            return new RowResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.MissingInformation), Id = request.TermId };
        // The callback works on the stored term. SetEnglishTitle overwrites an existing
        // translation even with a blank title, so an update can clear the English title.
        return Update(request, request.TermId, term =>
        {
            Fill(term, request);
            SetEnglishTitle(term, request.EnglishTermTitle);
        });
    }

    public RowResponse DeleteTerm(DeleteTermRequest request)
    {
        // The in-use check runs only for a term of the request's branch. Any other id goes
        // straight to Delete, whose own rules decide the result.
        var term = UnitOfWork.TermRepository.Get(request.TermId);
        var parameters = new { request.TermId };
        // Both existence checks share one parameter object. A lesson presented in the term or a
        // certificate tied to it blocks the delete with RecordIsInUse.
        if (term?.BranchId == request.BranchId
            && (UnitOfWork.PresentedLessonRepository.Exist("where TermId=@TermId", parameters) || UnitOfWork.CertificateRepository.Exist("where TermId=@TermId", parameters)))
            return new RowResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordIsInUse), Id = request.TermId };

        var response = Delete(request, request.TermId);
        // Translations are removed only after a successful delete, so a refused delete keeps the
        // English title.
        if (response.MessageResponse.Success)
            UnitOfWork.TranslationRepository.DeleteList("where ResourceId=@ResourceId", new { term.ResourceId });
        return response;
    }

    public ListResponse<TermDto> GetUserTermList(GetUserTermListRequest request)
    {
        // The repository chooses the user's terms; ToDtos only adds the titles by language.
        return new ListResponse<TermDto>
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = ToDtos(request, UnitOfWork.TermRepository.GetUserTermList(request.CurrentUser.UserId, request.BranchId))
        };
    }

    /// <summary>
    /// The repository call is wrapped in a delegate so it runs only after WorkBook's branch and
    /// visibility checks.
    /// </summary>
    public GetUserTermWorkBookResponse GetUserTermWorkBook(GetUserTermWorkBookRequest request) =>
        WorkBook(request, false, () => UnitOfWork.TermRepository.GetUserTermWorkBook(request.TermId, request.CurrentUser.UserId));

    /// <summary>
    /// Download mode also requires the download switch and uses the presented-lessons query
    /// instead.
    /// </summary>
    public GetUserTermWorkBookResponse GetDownloadableUserTermWorkBook(GetUserTermWorkBookRequest request) =>
        WorkBook(request, true, () => UnitOfWork.TermRepository.GetPresentedLessonsOfTermWorkBook(request.TermId, request.CurrentUser.UserId));

    private GetUserTermWorkBookResponse WorkBook(GetUserTermWorkBookRequest request, bool download, Func<List<UserTermWorkBookDto>> items)
    {
        var term = UnitOfWork.TermRepository.Get(request.TermId);
        // A term belongs to the request when it is in the request's branch or is global. Otherwise
        // the answer is RecordNotFound, before any visibility check.
        if (term == null || (term.BranchId != request.BranchId && !term.IsGlobal))
            return new GetUserTermWorkBookResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        // The view switch is required in both modes; the download switch is required only when
        // download is true.
        if (!term.IsAbledToViewForStudent || (download && !term.IsAbledToDownloadForStudent))
            return new GetUserTermWorkBookResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.AccessDenied) };

        var list = items();
        // A lesson counts as scored when FinalScore or, failing that, Score has a value;
        // FinalScore wins when both are set.
        var scored = list.Where(a => (a.FinalScore ?? a.Score) != null).ToList();
        var scoredUnits = scored.Sum(a => (double)a.UnitCount);
        // Example: a 3-unit lesson with final score 18, a 2-unit lesson scored 15 and an unscored
        // 1-unit lesson give TotalUnitCount 6 and Average (54+30)/5 = 16.8. With nothing scored,
        // Average stays null instead of dividing by zero.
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
    /// Shared by add and update. Copies the Persian title into TermTitle and the other fields
    /// unchanged, and leaves branch, ResourceId and the student switches as they are.
    /// </summary>
    private static void Fill(Model.LMS.Term term, AddTermRequest request)
    {
        term.TermTitle = request.PersianTermTitle;
        term.TermCode = request.TermCode;
        term.TermDescription = request.TermDescription;
        term.StartDate = request.StartDate;
        term.EndDate = request.EndDate;
    }

    /// <summary>
    /// Looks up the English translation of the term's title. A missing one is added only for a
    /// non-blank title. An existing one is overwritten with whatever title is given, blank
    /// included, and stamped with the current time.
    /// </summary>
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

    /// <summary>
    /// Loads every English term-title translation once and maps ResourceId to its value, keeping
    /// the first when a resource has several. The displayed TermTitle is the English one only for
    /// an English request with a non-blank translation; otherwise it is the Persian title. Example:
    /// an English request for an untranslated term gets its Persian title and a null
    /// EnglishTermTitle.
    /// </summary>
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
