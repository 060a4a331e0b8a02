using Dapper;
using Data.Repository;

namespace Data.Payment.TakeCourcePayment;

/// <summary>
/// Link rows between payments and the take courses they pay for.
/// </summary>
public class TakeCourcePaymentRepository : GenericRepository<Model.Payment.TakeCourcePayment, int>, ITakeCourcePaymentRepository
{
    public void AddTakeCourcePayment(Model.Payment.TakeCourcePayment takeCoursePayment)
    {
        using var connection = GetConnection;
        connection.Execute("insert into [Payment].[TakeCourcePayment] (PaymentId, TakeCourseId) values (@PaymentId, @TakeCourseId)", takeCoursePayment);
    }
}
