using Framework.Base;

namespace Service.LMS.Term.Response;

/// <summary>
/// The result of adding, editing or deleting a term, with the term's id.
/// </summary>
public class TermResponse : BaseResponse
{
    public int TermId { get; set; }
}
