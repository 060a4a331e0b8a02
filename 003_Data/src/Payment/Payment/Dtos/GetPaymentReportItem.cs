namespace Data.Payment.Payment.Dtos;

/// <summary>
/// One row of a user's payment report; TotalCount is filled by Helper.Filter.
/// </summary>
public class GetPaymentReportItem : GetPaymentInfoDto
{
    public int TotalCount { get; set; }
}
