// Database numbers (Payment.Payment.PaymentStatus): Unknown -1, WaitingBankConfirmed -2, InvalidTerminalId -3, ParameterError -4.
namespace Framework.Enums;

/// <summary>
/// State of a payment. Other values are the bank's own result codes, kept as numbers (0 is a successful payment, -100 a cancelled one).
/// </summary>
public enum EPaymentStatus
{
    Unknown = -1,
    WaitingBankConfirmed = -2,
    InvalidTerminalId = -3,
    ParameterError = -4,
}
