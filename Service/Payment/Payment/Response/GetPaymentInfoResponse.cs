/*
 * Carries one payment's details; null when none was found.
 */
using Data.Payment.Payment.Dtos;
using Framework.Base;

namespace Service.Payment.Payment.Response;

public class GetPaymentInfoResponse : BaseResponse
{
    public GetPaymentInfoDto PaymentInfo { get; set; }
}
