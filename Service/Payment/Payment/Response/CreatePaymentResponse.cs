using Framework.Base;

namespace Service.Payment.Payment.Response;

/// <summary>
/// The payment written (PaymentId), and for the user the bank's page and the reference to pay with.
/// </summary>
public class CreatePaymentResponse : BaseResponse
{
    public int PaymentId { get; set; }
    public string Url { get; set; }
    public string RefId { get; set; }
}
