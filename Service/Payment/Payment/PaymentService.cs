/*
 * Records payments and the bank's answers on them, and reads payments back for the user.
 * CreatePayment writes the payment and, when it pays for an offering, links the two. Update then
 * changes the status and bank references on that stored row. The other methods read the branch
 * terminal's cumulative pay shares, the user's payment report, and a single payment of the user.
 */
using Data.Payment.Payment.Dtos;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Model.Payment;
using Service.Payment.Payment.Request;
using Service.Payment.Payment.Response;

namespace Service.Payment.Payment;

public class PaymentService : BaseService, IPaymentService
{
    /// <summary>
    /// Payment status of a payment the bank has confirmed.
    /// </summary>
    private const int Paid = 0;

    public PaymentService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public CreatePaymentResponse CreatePayment(CreatePaymentRequest request)
    {
        var model = request.Payment;
        // A null id from Add becomes 0, which skips the offering link and reports OperationFailed.
        var paymentId = UnitOfWork.PaymentRepository.Add(new Model.Payment.Payment
        {
            UserId = model.UserId, Amount = model.Amount, PaymentProvider = (int)model.PaymentProvider, PaymentStatus = (int)model.PaymentStatus,
            TerminalId = model.TerminalId, DepositNumber = model.DepositNumber, SaleRefrenceId = model.SaleRefrenceId,
            ReferenceNumber = model.ReferenceNumber, CreateDateTime = DateTime.Now
        }) ?? 0;
        // When TakeCourseId is 0, no link row is written.
        if (paymentId > 0 && model.TakeCourseId > 0)
            UnitOfWork.TakeCourcePaymentRepository.AddTakeCourcePayment(new TakeCourcePayment { PaymentId = paymentId, TakeCourseId = model.TakeCourseId });
        return new CreatePaymentResponse
        {
            MessageResponse = GenerateMessageResponse(request, paymentId > 0 ? EBaseMessageStatusCode.Success : EBaseMessageStatusCode.OperationFailed),
            PaymentId = paymentId
        };
    }

    public BaseResponse Update(UpdatePaymentRequest request)
    {
        var model = request.Payment;
        var payment = UnitOfWork.PaymentRepository.Get(model.Id);
        if (payment == null)
            return new BaseResponse(GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound));
        // For example, a stored status of 0 fails whatever is sent. Sending status 0 with a
        // SaleRefrenceId that is "0", empty or only spaces also fails, while status 0 with "123"
        // passes.
        if (payment.PaymentStatus == Paid
            || ((int)model.PaymentStatus == Paid && (string.IsNullOrWhiteSpace(model.SaleRefrenceId) || model.SaleRefrenceId == "0")))
            return new BaseResponse(GenerateMessageResponse(request, EBaseMessageStatusCode.OperationFailed));

        payment.PaymentStatus = (int)model.PaymentStatus;
        // A null reference keeps the stored one, so a status-only update keeps earlier bank
        // references; an empty string still overwrites.
        payment.SaleRefrenceId = model.SaleRefrenceId ?? payment.SaleRefrenceId;
        payment.ReferenceNumber = model.ReferenceNumber ?? payment.ReferenceNumber;
        payment.UpdateDateTime = DateTime.Now;
        UnitOfWork.PaymentRepository.Update(payment);
        return new BaseResponse(GenerateMessageResponse(request));
    }

    public GetCumulativeDynamicPayResponse GetCumulativeDynamicPays(GetCumulativeDynamicPayRequest request)
    {
        // Only the shares of this branch and terminal are returned, ordered by id so the list
        // comes back in a stable order.
        return new GetCumulativeDynamicPayResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            ViewModel = UnitOfWork.CumulativeDynamicPayRepository.GetList("where BranchId=@BranchId and TerminalId=@TerminalId",
                new { request.BranchId, request.TerminalId }).OrderBy(a => a.CumulativeDynamicPayId).ToList()
        };
    }

    public ListResponse<GetPaymentReportItem> GetPaymentReport(GetPaymentReportRequest request)
    {
        // A null report from the repository becomes an empty list.
        return new ListResponse<GetPaymentReportItem>
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.PaymentRepository.GetPaymentReport(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper) ?? new()
        };
    }

    public GetPaymentInfoResponse GetPaymentInfo(GetPaymentInfoRequest request)
    {
        // The user's id is passed along with the payment id; a null result reports RecordNotFound
        // and leaves PaymentInfo null.
        var info = UnitOfWork.PaymentRepository.GetPaymentInfo(request.CurrentUser.UserId, request.PaymentId);
        return new GetPaymentInfoResponse
        {
            MessageResponse = GenerateMessageResponse(request, info == null ? EBaseMessageStatusCode.RecordNotFound : EBaseMessageStatusCode.Success),
            PaymentInfo = info
        };
    }
}
