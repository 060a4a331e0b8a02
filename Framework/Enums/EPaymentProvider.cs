// Database numbers: Mellat 1, Paesian 2, as 006 PaymentProvider Mellat and Parsian; Saman 4.
namespace Framework.Enums;

/// <summary>
/// Payment gateway.
/// </summary>
public enum EPaymentProvider
{
    Mellat = 1,
    Paesian = 2,
    Saman = 4,
}
