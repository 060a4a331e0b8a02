// Stand-in for the Bank Mellat payment gateway client (a bank, which can't be reached from here). It keeps the
// orders in memory: a pay request is registered ("0,<RefId>"), but an order counts as unpaid, and verify,
// inquiry and settle answer a failure code, until a test calls PaymentGatewayClient.SetPaid for it.
// Result codes: 0 success, 23 bad terminal or credentials, 31 bad amount, 43 sale not found or unpaid,
// 48 settle not possible.
using System.Collections.Concurrent;

namespace MellatService;

public interface IPaymentGateway
{
    Task<bpResponse> bpPayRequestAsync(bpPayRequest request);
    Task<bpResponse> bpDynamicPayRequestAsync(bpDynamicPayRequest request);
    Task<bpResponse> bpVerifyRequestAsync(bpVerifyRequest request);
    Task<bpResponse> bpInquiryRequestAsync(bpInquiryRequest request);
    Task<bpResponse> bpSettleRequestAsync(bpSettleRequest request);
    Task<bpResponse> bpReversalRequestAsync(bpReversalRequest request);
}

public class PaymentGatewayClient : IPaymentGateway
{
    private enum OrderState { Registered, Paid, Settled, Reversed }

    private static readonly ConcurrentDictionary<long, OrderState> Orders = new();

    /// <summary>
    /// Marks a registered order as paid by the customer (what the bank's payment page would do).
    /// </summary>
    public static void SetPaid(long orderId) => Orders.TryUpdate(orderId, OrderState.Paid, OrderState.Registered);

    public Task<bpResponse> bpPayRequestAsync(bpPayRequest request) => Answer(Register(request.Body));

    public Task<bpResponse> bpDynamicPayRequestAsync(bpDynamicPayRequest request) => Answer(Register(request.Body));

    public Task<bpResponse> bpVerifyRequestAsync(bpVerifyRequest request) =>
        Answer(Credentials(request.Body) ?? (State(request.Body) is OrderState.Paid or OrderState.Settled ? "0" : "43"));

    public Task<bpResponse> bpInquiryRequestAsync(bpInquiryRequest request) => bpVerifyRequestAsync(new bpVerifyRequest { Body = request.Body });

    public Task<bpResponse> bpSettleRequestAsync(bpSettleRequest request) =>
        Answer(Credentials(request.Body) ?? (Orders.TryUpdate(request.Body.saleOrderId, OrderState.Settled, OrderState.Paid) ? "0" : "48"));

    public Task<bpResponse> bpReversalRequestAsync(bpReversalRequest request) =>
        Answer(Credentials(request.Body) ?? (Orders.TryUpdate(request.Body.saleOrderId, OrderState.Reversed, OrderState.Registered)
            || Orders.TryUpdate(request.Body.saleOrderId, OrderState.Reversed, OrderState.Paid) ? "0" : "43"));

    private static string Register(bpPayRequestBody body)
    {
        if (Credentials(body) is { } failure)
            return failure;
        if (body.amount <= 0)
            return "31";
        Orders[body.orderId] = OrderState.Registered;
        return "0," + Guid.NewGuid().ToString("N")[..16].ToUpperInvariant();
    }

    private static string Credentials(bpRequestBody body) =>
        body.terminalId <= 0 || string.IsNullOrEmpty(body.userName) || string.IsNullOrEmpty(body.userPassword) ? "23" : null;

    private static OrderState? State(bpRequestBody body) => Orders.TryGetValue(body.saleOrderId, out var state) ? state : null;

    private static Task<bpResponse> Answer(string code) => Task.FromResult(new bpResponse { Body = new bpResponseBody { @return = code } });
}

public class bpRequestBody
{
    public long terminalId { get; set; }
    public string userName { get; set; }
    public string userPassword { get; set; }
    public long orderId { get; set; }
    public long saleOrderId { get; set; }
    public long saleReferenceId { get; set; }
}

public class bpPayRequestBody : bpRequestBody
{
    public long amount { get; set; }
    public string localDate { get; set; }
    public string localTime { get; set; }
    public string callBackUrl { get; set; }
}

public class bpDynamicPayRequestBody : bpPayRequestBody
{
    /// <summary>
    /// Shares of the amount: "settleId,amount,0" items separated by ";".
    /// </summary>
    public string additionalData { get; set; }
}

public class bpVerifyRequestBody : bpRequestBody { }
public class bpInquiryRequestBody : bpVerifyRequestBody { }
public class bpSettleRequestBody : bpVerifyRequestBody { }
public class bpReversalRequestBody : bpVerifyRequestBody { }

public class bpPayRequest { public bpPayRequestBody Body { get; set; } }
public class bpDynamicPayRequest { public bpDynamicPayRequestBody Body { get; set; } }
public class bpVerifyRequest { public bpVerifyRequestBody Body { get; set; } }
public class bpInquiryRequest { public bpInquiryRequestBody Body { get; set; } }
public class bpSettleRequest { public bpSettleRequestBody Body { get; set; } }
public class bpReversalRequest { public bpReversalRequestBody Body { get; set; } }

public class bpResponseBody
{
    public string @return { get; set; }
}

public class bpResponse
{
    public bpResponseBody Body { get; set; }
}
