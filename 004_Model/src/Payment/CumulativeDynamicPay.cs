/*
 * Per-company payment share row: a company name with a float percentage, scoped by settlement
 * code, branch and terminal ids.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Payment;
[Table("CumulativeDynamicPay", Schema = "Payment")]
public class CumulativeDynamicPay:BaseModel
{
    public int CumulativeDynamicPayId { get; set; }

    public string CompanyName { get; set; }

    public float PercentagOfCompany { get; set; }

    public int SettleIdCode { get; set; }

    public int BranchId { get; set; }

    public int TerminalId { get; set; }
}
