/*
 * Adds nothing to the base request; the branch and user come from there.
 */
using Framework.Base;

namespace Service.QA.UserQuestion.Request;

public class GetUserQuestionListRequest : BaseServiceRequest
{
    public GetUserQuestionListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
