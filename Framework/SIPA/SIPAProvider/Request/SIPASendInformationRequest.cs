using Framework.Enums;

namespace Framework.SIPA.SIPAProvider.Request;

/// <summary>
/// A payment handed to the SIPA token service; the service returns it with the gateway's result filled in.
/// </summary>
public class SIPASendInformationRequest
{
    public int PaymentId { get; set; }
    public int UserId { get; set; }
    public int BranchId { get; set; }
    public int TakeCourseId { get; set; }
    public int PresentedLessonId { get; set; }
    /// <summary>
    /// Amount in rials.
    /// </summary>
    public long Price { get; set; }
    public EPaymentProvider PaymentProvider { get; set; }
    public string TerminalId { get; set; }
    public string SamanDepositId { get; set; }
    public string SamanShebaAccountNumber { get; set; }
    public string ParsianPinCode { get; set; }
    public string ParsianGovernmentId { get; set; }
    public string CallBackUrl { get; set; }
    /// <summary>
    /// The gateway's result code once the user has paid or given up; null before.
    /// </summary>
    public int? PaymentProviderStatus { get; set; }
    public string SaleRefrenceId { get; set; }
}
