/*
 * Carries the bank's answer as a payment view model; its Id names the stored payment to change.
 */
using Framework.Base;
using Service.Payment.Payment.Dto;

namespace Service.Payment.Payment.Request;

public class UpdatePaymentRequest : BaseServiceRequest
{
    public UpdatePaymentRequest(BaseRequest baseRequest, PaymentViewModel payment) : base(baseRequest)
    {
        Payment = payment;
    }

    public PaymentViewModel Payment { get; set; }
}
