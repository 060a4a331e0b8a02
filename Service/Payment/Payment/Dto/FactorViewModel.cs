using Framework.Enums;

namespace Service.Payment.Payment.Dto;

/// <summary>
/// The invoice the user pays: the offering, its lesson and the price in tomans.
/// </summary>
public class FactorViewModel
{
    public int TakeCourseId { get; set; }
    public int PresentedLessonId { get; set; }
    public float Price { get; set; }
    public EPaymentProvider PaymentProvider { get; set; }
}
