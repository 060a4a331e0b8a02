namespace Data.Payment.Payment.Dtos;

/// <summary>
/// A payment with the take course it paid for and that course's presented lesson (null when the
/// payment has no TakeCourcePayment row).
/// </summary>
public class GetPaymentInfoDto
{
    public int PaymentId { get; set; }
    public float Amount { get; set; }
    public string SaleRefrenceId { get; set; }
    public string ReferenceNumber { get; set; }
    public string DepositNumber { get; set; }
    public int PaymentProvider { get; set; }
    public int? PaymentStatus { get; set; }
    public DateTime CreateDateTime { get; set; }
    public int? TakeCourseId { get; set; }
    public string TakeCourseTitle { get; set; }
    public int? PresentedLessonId { get; set; }
    public string PresentedLessonTitle { get; set; }
}
