using Service.LMS.TakeCourse.Request;
using Service.LMS.TakeCourse.Response;

namespace Service.LMS.TakeCourse;

public interface ITakeCourseService
{
    /// <summary>
    /// A presented lesson of the branch as offered: its term, department, tags, categories, activity counts and the
    /// offerings (take courses) still open to join.
    /// </summary>
    GetTakeCourseInfoResponse GetTakeCourseInfo(GetTakeCourseInfoRequest request);

    /// <summary>
    /// An offering of the branch with its prerequisite lessons and the places left.
    /// </summary>
    GetTakeCourseDetailResponse GetTakeCourseDetail(GetTakeCourseDetailRequest request);

    /// <summary>
    /// The invoice of an offering: the lesson, its code and group, and the offering's price.
    /// </summary>
    GetFactorResponse GetFactor(GetFactorRequest request);

    /// <summary>
    /// Whether the signed-in user may take the offering now: it is active and open (else RecordNotFound), not yet
    /// taken by the user (DuplicatedRecord), has a place left (CapacityIsFull) and its prerequisite lessons are
    /// passed (PrerequisiteNotPassed).
    /// </summary>
    TakeCourseResponse CheckTakeCourseCondition(TakeCourseRequest request);

    /// <summary>
    /// Enrols the signed-in user in a free offering (a priced one is refused with TransactionError: it is taken
    /// through the payment) once CheckTakeCourseCondition passes: a UserTakeCourse row, and the offering's role on
    /// its presented lesson.
    /// </summary>
    TakeCourseResponse TakeCourse(TakeCourseRequest request);

    /// <summary>
    /// Enrols the signed-in user after paying: the user's payment of the offering with the bank's sale reference
    /// SaleRefrenceId must be paid (status 0) for at least the offering's price (in rials), else TransactionError.
    /// </summary>
    TakeCourseResponse SuccessTakeCourse(TakeCourseRequest request);
}
