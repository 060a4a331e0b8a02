/*
 * Names the term that TermService.DeleteTerm removes, with the caller's request data passed to the
 * base.
 */
using Framework.Base;

namespace Service.LMS.Term.Request;

public class DeleteTermRequest : BaseServiceRequest
{
    public DeleteTermRequest()
    {
    }

    public DeleteTermRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int TermId { get; set; }
}
