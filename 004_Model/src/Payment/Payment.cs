/*
 * Payment record keyed by PaymentId: the paying user, a float amount, provider and terminal codes,
 * and reference, sale and deposit strings.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Payment;


[Table("Payment", Schema = "Payment")]
public class Payment : BaseModel
{
    [Key]
    public int PaymentId { get; set; }

    public int UserId { get; set; }

    public float Amount { get; set; }

    public string SaleRefrenceId { get; set; }

    public int PaymentProvider { get; set; }

    /// <summary>
    /// Nullable, so null means no status value is stored.
    /// </summary>
    public int? PaymentStatus { get; set; }

    public string ReferenceNumber { get; set; }

    public int TerminalId { get; set; }

    public string DepositNumber { get; set; }
}
