using Framework.Base;
using Framework.Enums;

namespace Service.Payment.Payment.Response;

/// <summary>
/// The bank's answer on a payment.
/// </summary>
public class PaymentResultResponse : BaseResponse
{
    public EPaymentStatus PaymentStatus { get; set; }
    public string SaleRefrenceId { get; set; }
}
