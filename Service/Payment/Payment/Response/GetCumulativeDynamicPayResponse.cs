/*
 * Carries the terminal's cumulative pay shares, ordered by id.
 */
using Framework.Base;
using Model.Payment;

namespace Service.Payment.Payment.Response;

public class GetCumulativeDynamicPayResponse : BaseResponse
{
    public List<CumulativeDynamicPay> ViewModel { get; set; }
}
