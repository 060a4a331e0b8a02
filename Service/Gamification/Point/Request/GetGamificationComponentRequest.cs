/*
 * Request for the branch's component of one gamification module.
 */
using Framework.Base;
using Framework.Enums;

namespace Service.Gamification.Point.Request;

public class GetGamificationComponentRequest : BaseServiceRequest
{
    public GetGamificationComponentRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public EGamificationModule GamificationModule { get; set; }
}
