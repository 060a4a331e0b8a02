/*
 * Asks for the score and answer counts of an ended self exam.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class GetEndSelfExamInformationRequest : SelfExamServiceRequest
{
    public GetEndSelfExamInformationRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
