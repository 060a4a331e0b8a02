/*
 * Request to add points to a component; ComponentId and the optional Point are what the service
 * stores.
 */
using Framework.Base;
using Framework.Enums;

namespace Service.Gamification.Point.Request;

public class CreateGamificationPointRequest : BaseServiceRequest
{
    public CreateGamificationPointRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public EGamificationModule Module { get; set; }
    public int? Point { get; set; }
    public int ComponentId { get; set; }
}
