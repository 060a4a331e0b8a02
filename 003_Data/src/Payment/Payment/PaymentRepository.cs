using Dapper;
using Data.Payment.Payment.Dtos;
using Data.Repository;
using Framework.Enums;
using Framework.Helper;

namespace Data.Payment.Payment;

/// <summary>
/// Payments of a user, joined through TakeCourcePayment to the take course and presented lesson
/// they paid for.
/// </summary>
public class PaymentRepository : GenericRepository<Model.Payment.Payment, int>, IPaymentRepository
{
    private const string PaymentInfo = @"select P.PaymentId, P.Amount, P.SaleRefrenceId, P.ReferenceNumber, P.DepositNumber, P.PaymentProvider,
              P.PaymentStatus, P.CreateDateTime, TC.TakeCourseId, TC.Title as TakeCourseTitle, PL.PresentedLessonId, PL.PresentedLessonTitle
              from [Payment].[Payment] P
              left join [Payment].[TakeCourcePayment] TCP on TCP.PaymentId=P.PaymentId
              left join [LMS].[TakeCourse] TC on TC.TakeCourseId=TCP.TakeCourseId
              left join [LMS].[PresentedLesson] PL on PL.PresentedLessonId=TC.PresentedLessonId
              where P.UserId=@UserId ";

    /// <summary>
    /// The user's payments for lessons of the branch, sorted and paged by Helper.Filter, newest
    /// first by default; null when Filter yields no query.
    /// </summary>
    public List<GetPaymentReportItem> GetPaymentReport(int branchId, int userId, CollectionHelper collectionHelper)
    {
        collectionHelper ??= new CollectionHelper();
        if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
            collectionHelper.Sort = new Sort { ColumnName = "CreateDateTime", SortType = ESortType.Descending };
        collectionHelper.SecondarySort = new List<Sort> { new Sort { ColumnName = "PaymentId", SortType = ESortType.Descending } };

        var query = Helper.Filter<GetPaymentReportItem>(collectionHelper, PaymentInfo + "and PL.BranchId=@BranchId");
        using var connection = GetConnection;
        return query == string.Empty ? null : connection.Query<GetPaymentReportItem>(query, new { BranchId = branchId, UserId = userId }).ToList();
    }

    /// <summary>
    /// Null when the payment is not the user's.
    /// </summary>
    public GetPaymentInfoDto GetPaymentInfo(int userId, int paymentId)
    {
        using var connection = GetConnection;
        return connection.QueryFirstOrDefault<GetPaymentInfoDto>(PaymentInfo + "and P.PaymentId=@PaymentId", new { UserId = userId, PaymentId = paymentId });
    }
}
