/*
 * Link row pairing a PaymentId with a TakeCourseId, without the inherited timestamps. Both ids
 * carry the Key attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Payment;
[Table("TakeCourcePayment", Schema = "Payment")]
public class TakeCourcePayment
{
    [Key]
    public int PaymentId { get; set; }

    [Key]
    public int TakeCourseId { get; set; }
}
