/*
 * Serves offerings (take courses) of presented lessons: their info, detail and invoice, and
 * enrolment of the signed-in user. Single offerings are looked up through BranchTakeCourse, so an
 * offering whose lesson is in another branch counts as missing. The enrolment paths share Check,
 * which returns the status of the first condition that fails. TakeCourse and SuccessTakeCourse
 * then add a price or payment test, and Enrol writes rows only on Success. Every enrolment answer
 * is built by Response, which accepts a null offering.
 */
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Model.LMS;
using Service.LMS.TakeCourse.Request;
using Service.LMS.TakeCourse.Response;

namespace Service.LMS.TakeCourse;

public class TakeCourseService : BaseService, ITakeCourseService
{
    /// <summary>
    /// Payment status of a payment the bank has confirmed.
    /// </summary>
    private const int Paid = 0;

    public TakeCourseService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetTakeCourseInfoResponse GetTakeCourseInfo(GetTakeCourseInfoRequest request)
    {
        var info = UnitOfWork.TakeCourseRepository.GetTakeCourseInfo(request.PresentedLessonId, request.BranchId);
        if (info == null)
            return new GetTakeCourseInfoResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        return new GetTakeCourseInfoResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            TakeCourseInfo = info,
            Items = UnitOfWork.TakeCourseRepository.GetPresentedLessonTakeCourses(request.PresentedLessonId)
        };
    }

    public GetTakeCourseDetailResponse GetTakeCourseDetail(GetTakeCourseDetailRequest request)
    {
        var takeCourse = BranchTakeCourse(request, request.TakeCourseId);
        if (takeCourse == null)
            return new GetTakeCourseDetailResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        return new GetTakeCourseDetailResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            TakeCourse = takeCourse,
            Prerequisites = UnitOfWork.TakeCoursePrerequisiteRepository.GetPrerequisiteByTakeCourseId(takeCourse.TakeCourseId).ToList(),
            RemainingCapacity = takeCourse.Capacity == null ? null : Math.Max(0, takeCourse.Capacity.Value - TakenCount(takeCourse))
        };
    }

    public GetFactorResponse GetFactor(GetFactorRequest request)
    {
        var takeCourse = BranchTakeCourse(request, request.TakeCourseId);
        // The invoice is read only for an offering of the branch, so a foreign offering and a
        // missing invoice both end in RecordNotFound.
        var factor = takeCourse == null ? null : UnitOfWork.TakeCourseRepository.GetTakeCourseFactor(takeCourse.TakeCourseId);
        if (factor == null)
            return new GetFactorResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        return new GetFactorResponse
        {
            MessageResponse = GenerateMessageResponse(request), TakeCourseId = takeCourse.TakeCourseId, TakeCourseTitle = takeCourse.Title,
            Factor = factor
        };
    }

    public TakeCourseResponse CheckTakeCourseCondition(TakeCourseRequest request)
    {
        var takeCourse = BranchTakeCourse(request, request.TakeCourseId);
        return Response(request, takeCourse, Check(request, takeCourse));
    }

    public TakeCourseResponse TakeCourse(TakeCourseRequest request)
    {
        var takeCourse = BranchTakeCourse(request, request.TakeCourseId);
        var statusCode = Check(request, takeCourse);
        // Check returns Success only for an existing offering, so Price is read safely here. A
        // null Price does not compare above 0, so it counts as free.
        if (statusCode == EBaseMessageStatusCode.Success && takeCourse.Price > 0)
            statusCode = EBaseMessageStatusCode.TransactionError;
        return Enrol(request, takeCourse, statusCode);
    }

    public TakeCourseResponse SuccessTakeCourse(TakeCourseRequest request)
    {
        var takeCourse = BranchTakeCourse(request, request.TakeCourseId);
        var statusCode = Check(request, takeCourse);
        // Payment is tested last, so an offering that is already taken or full is reported as such
        // even when it has been paid for.
        if (statusCode == EBaseMessageStatusCode.Success && !IsPaid(request, takeCourse))
            statusCode = EBaseMessageStatusCode.TransactionError;
        return Enrol(request, takeCourse, statusCode);
    }

    /// <summary>
    /// A payment of the user for the offering, confirmed by the bank under the given sale reference, of at least the
    /// offering's price (the payment holds rials, the price tomans).
    /// </summary>
    private bool IsPaid(TakeCourseRequest request, Model.LMS.TakeCourse takeCourse)
    {
        // An empty reference or "0" is refused before any query runs.
        if (string.IsNullOrWhiteSpace(request.SaleRefrenceId) || request.SaleRefrenceId == "0")
            return false;
        var paymentIds = UnitOfWork.TakeCourcePaymentRepository.GetList("where TakeCourseId=@TakeCourseId", new { takeCourse.TakeCourseId })
            .Select(a => a.PaymentId).ToHashSet();
        // The amount must be at least ten times the price, so a price of 150 needs 1500. A payment
        // with the same reference for another offering does not count, because its id must be
        // among this offering's payments.
        return UnitOfWork.PaymentRepository.GetList("where UserId=@UserId and SaleRefrenceId=@SaleRefrenceId and PaymentStatus=@Paid",
                new { request.CurrentUser.UserId, request.SaleRefrenceId, Paid })
            .Any(a => paymentIds.Contains(a.PaymentId) && a.Amount >= (takeCourse.Price ?? 0) * 10);
    }

    private TakeCourseResponse Enrol(TakeCourseRequest request, Model.LMS.TakeCourse takeCourse, EBaseMessageStatusCode statusCode)
    {
        if (statusCode == EBaseMessageStatusCode.Success)
        {
            var userId = request.CurrentUser.UserId;
            // The enrolment row comes first. The role is added only when the user holds no role on
            // this lesson, so a role he already has is kept, not replaced.
            UnitOfWork.UserTakeCourseRepository.Add(new UserTakeCourse { UserId = userId, TakeCourseId = takeCourse.TakeCourseId, CreateDateTime = DateTime.Now });
            if (!UnitOfWork.UserRoleRepository.HasUserRole(userId, EEntityType.PresentedLesson, takeCourse.PresentedLessonId))
                UnitOfWork.UserRoleRepository.AddUserRole(userId, takeCourse.RoleId, EEntityType.PresentedLesson, takeCourse.PresentedLessonId, ESource.TakeCourse);
        }
        return Response(request, takeCourse, statusCode);
    }

    private EBaseMessageStatusCode Check(BaseRequest request, Model.LMS.TakeCourse takeCourse)
    {
        // The first test that fails decides the code. A missing, inactive, not yet started or
        // already ended offering is reported as RecordNotFound in every case.
        if (takeCourse == null || !takeCourse.IsActive || takeCourse.StartDate > DateTime.Now || takeCourse.EndDate < DateTime.Now)
            return EBaseMessageStatusCode.RecordNotFound;
        var userId = request.CurrentUser.UserId;
        if (UnitOfWork.UserTakeCourseRepository.Exist("where UserId=@userId and TakeCourseId=@TakeCourseId", new { userId, takeCourse.TakeCourseId }))
            return EBaseMessageStatusCode.DuplicatedRecord;
        // Every UserTakeCourse row of the offering counts, so with a capacity of 10 and 10 rows
        // the offering is full.
        if (takeCourse.Capacity != null && TakenCount(takeCourse) >= takeCourse.Capacity)
            return EBaseMessageStatusCode.CapacityIsFull;
        // A true result here maps to PrerequisiteNotPassed, meaning some prerequisite is still
        // unmet.
        if (UnitOfWork.TakeCoursePrerequisiteRepository.HasPrerequisite(takeCourse.TakeCourseId, userId))
            return EBaseMessageStatusCode.PrerequisiteNotPassed;
        return EBaseMessageStatusCode.Success;
    }

    private int TakenCount(Model.LMS.TakeCourse takeCourse) =>
        UnitOfWork.UserTakeCourseRepository.RecordCount("where TakeCourseId=@TakeCourseId", new { takeCourse.TakeCourseId });

    /// <summary>
    /// An offering of a presented lesson of the request's branch, or null.
    /// </summary>
    private Model.LMS.TakeCourse BranchTakeCourse(BaseRequest request, int takeCourseId)
    {
        var takeCourse = UnitOfWork.TakeCourseRepository.Get(takeCourseId);
        // The ?. operator covers a missing lesson as well as a missing offering.
        return takeCourse != null && UnitOfWork.PresentedLessonRepository.Get(takeCourse.PresentedLessonId)?.BranchId == request.BranchId ? takeCourse : null;
    }

    /// <summary>
    /// With a null offering the id, lesson and price fall back to 0, so a RecordNotFound answer
    /// still has every field set.
    /// </summary>
    private TakeCourseResponse Response(BaseRequest request, Model.LMS.TakeCourse takeCourse, EBaseMessageStatusCode statusCode) => new()
    {
        MessageResponse = GenerateMessageResponse(request, statusCode),
        TakeCourseId = takeCourse?.TakeCourseId ?? 0,
        PresentedLessonId = takeCourse?.PresentedLessonId ?? 0,
        Price = takeCourse?.Price ?? 0
    };
}
