using Framework.Enums;

namespace Service.Payment.Payment.Dto;

/// <summary>
/// A payment as the controller writes it (Id is the PaymentId); Amount is in rials.
/// </summary>
public class PaymentViewModel
{
    public int Id { get; set; }
    public int UserId { get; set; }
    public float Amount { get; set; }
    public EPaymentProvider PaymentProvider { get; set; }
    public EPaymentStatus PaymentStatus { get; set; }
    public int TerminalId { get; set; }
    public int TakeCourseId { get; set; }
    public string DepositNumber { get; set; }
    public string SaleRefrenceId { get; set; }
    public string ReferenceNumber { get; set; }
}
