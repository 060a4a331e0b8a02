/*
 * Adds the edited term's id to AddTermRequest's fields, which UpdateTerm validates and copies the
 * same way.
 */
using Framework.Base;

namespace Service.LMS.Term.Request;

public class UpdateTermRequest : AddTermRequest
{
    public UpdateTermRequest()
    {
    }

    public UpdateTermRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int TermId { get; set; }
}
