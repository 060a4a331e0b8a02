/*
 * Names the term whose workbook the signed-in user asks to view or download.
 */
using Framework.Base;

namespace Service.LMS.Term.Request;

public class GetUserTermWorkBookRequest : BaseServiceRequest
{
    public GetUserTermWorkBookRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int TermId { get; set; }
}
