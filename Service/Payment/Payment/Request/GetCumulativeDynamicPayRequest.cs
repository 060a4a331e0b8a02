/*
 * Asks for the cumulative pay shares of one terminal in the request's branch.
 */
using Framework.Base;

namespace Service.Payment.Payment.Request;

public class GetCumulativeDynamicPayRequest : BaseServiceRequest
{
    public GetCumulativeDynamicPayRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int TerminalId { get; set; }
}
