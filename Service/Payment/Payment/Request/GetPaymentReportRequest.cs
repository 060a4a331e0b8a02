/*
 * Asks for the user's payment report, with paging and sorting in CollectionHelper.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Payment.Payment.Request;

public class GetPaymentReportRequest : BaseServiceRequest
{
    public GetPaymentReportRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public CollectionHelper CollectionHelper { get; set; }
}
