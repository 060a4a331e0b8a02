using Data.Payment.Payment.Dtos;
using Framework.Base;
using Service.Payment.Payment.Request;
using Service.Payment.Payment.Response;

namespace Service.Payment.Payment;

public interface IPaymentService
{
    /// <summary>
    /// Writes a payment the user is sent to the bank with, linked to the offering it pays for.
    /// </summary>
    CreatePaymentResponse CreatePayment(CreatePaymentRequest request);

    /// <summary>
    /// Writes the bank's answer on a payment: its status, and the sale reference and reference number when given. A
    /// payment becomes paid (status 0) only with the bank's sale reference, and once paid it stays so.
    /// </summary>
    BaseResponse Update(UpdatePaymentRequest request);

    /// <summary>
    /// The companies that share the payments of the branch's terminal (Mellat's cumulative dynamic pay).
    /// </summary>
    GetCumulativeDynamicPayResponse GetCumulativeDynamicPays(GetCumulativeDynamicPayRequest request);

    /// <summary>
    /// The signed-in user's payments for lessons of the branch, paged and sorted.
    /// </summary>
    ListResponse<GetPaymentReportItem> GetPaymentReport(GetPaymentReportRequest request);

    /// <summary>
    /// One of the signed-in user's payments, with the offering and lesson it paid for.
    /// </summary>
    GetPaymentInfoResponse GetPaymentInfo(GetPaymentInfoRequest request);
}
