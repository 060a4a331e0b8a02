/*
 * Adds a practice id, set by the constructor, to the base request so that practice's elected
 * answer can be looked up.
 */
using Framework.Base;

namespace Service.Practice.PracticeAnswer.Request;

public class GetElectedPracticeAnswerRequest : BaseServiceRequest
{
    public GetElectedPracticeAnswerRequest(BaseRequest baseRequest, int practiceId) : base(baseRequest)
    {
        PracticeId = practiceId;
    }

    public int PracticeId { get; set; }
}
