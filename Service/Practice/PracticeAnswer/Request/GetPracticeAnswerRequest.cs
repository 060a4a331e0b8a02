/*
 * Adds the id of the practice whose answer is to be read to the base request's data.
 */
using Framework.Base;

namespace Service.Practice.PracticeAnswer.Request;

public class GetPracticeAnswerRequest : BaseServiceRequest
{
    public GetPracticeAnswerRequest(BaseRequest baseRequest, int practiceId) : base(baseRequest)
    {
        PracticeId = practiceId;
    }

    public int PracticeId { get; set; }
}
