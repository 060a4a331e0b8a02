/*
 * Carries a new term's fields to TermService.AddTerm. The constructor that takes a BaseRequest
 * hands the caller's request data to the base class.
 */
using Framework.Base;

namespace Service.LMS.Term.Request;

public class AddTermRequest : BaseServiceRequest
{
    public AddTermRequest()
    {
    }

    public AddTermRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// Required together with TermCode, and stored as the term's own title.
    /// </summary>
    public string PersianTermTitle { get; set; }
    public string EnglishTermTitle { get; set; }
    public string TermCode { get; set; }
    public string TermDescription { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
}
