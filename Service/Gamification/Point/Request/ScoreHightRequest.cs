/*
 * Request for the user's points and the branch's list.
 */
using Framework.Base;

namespace Service.Gamification.Point.Request;

public class ScoreHightRequest : BaseServiceRequest
{
    public ScoreHightRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}
