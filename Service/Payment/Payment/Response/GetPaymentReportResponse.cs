using Data.Payment.Payment.Dtos;
using Framework.Base;

namespace Service.Payment.Payment.Response;

public class GetPaymentReportResponse : BaseResponse
{
    public List<GetPaymentReportItem> Items { get; set; }
}
