/*
 * Carries the text UpdateBiography writes over the signed-in user's biography; a null value is
 * stored as is.
 */
using Framework.Base;

namespace Service.Membership.User.Request;

public class UpdateBiographyRequest : BaseServiceRequest
{
    public UpdateBiographyRequest()
    {
    }

    public UpdateBiographyRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string Biography { get; set; }
}
