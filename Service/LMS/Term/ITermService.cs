using Framework.Base;
using Service.LMS.Term.Dto;
using Service.LMS.Term.Request;
using Service.LMS.Term.Response;

namespace Service.LMS.Term;

public interface ITermService
{
    /// <summary>
    /// The branch's terms and the global ones, newest first, with the title in the request's language.
    /// </summary>
    ListResponse<TermDto> GetTermList(BaseRequest request);

    /// <summary>
    /// Adds a term to the branch: the Persian title is the term's title, the English one its translation.
    /// </summary>
    RowResponse AddTerm(AddTermRequest request);

    RowResponse UpdateTerm(UpdateTermRequest request);

    /// <summary>
    /// Deletes a term of the branch unless a presented lesson or a certificate is given in it (RecordIsInUse).
    /// </summary>
    RowResponse DeleteTerm(DeleteTermRequest request);

    /// <summary>
    /// The terms the signed-in user has lessons in, that students may view.
    /// </summary>
    ListResponse<TermDto> GetUserTermList(GetUserTermListRequest request);

    /// <summary>
    /// The signed-in user's workbook of a term: each lesson's units and scores, and the unit-weighted average.
    /// </summary>
    GetUserTermWorkBookResponse GetUserTermWorkBook(GetUserTermWorkBookRequest request);

    /// <summary>
    /// The workbook with hours, lesson types and dates, for a term students may download (else AccessDenied).
    /// </summary>
    GetUserTermWorkBookResponse GetDownloadableUserTermWorkBook(GetUserTermWorkBookRequest request);
}
