/*
 * Asks for one payment by its id; the service pairs it with the current user.
 */
using Framework.Base;

namespace Service.Payment.Payment.Request;

public class GetPaymentInfoRequest : BaseServiceRequest
{
    public GetPaymentInfoRequest(BaseRequest baseRequest, int paymentId) : base(baseRequest)
    {
        PaymentId = paymentId;
    }

    public int PaymentId { get; set; }
}
