/*
 * Asks how many seconds are left of a self exam's duration.
 */
using Framework.Base;

namespace Service.Exam.Exam.Request;

public class GetSelfExamRemainingTimeRequest : SelfExamServiceRequest
{
    public GetSelfExamRemainingTimeRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
