/*
 * Int-keyed storage for course payment records, with a dedicated insert method beside the generic
 * Add.
 */
using Data.Repository;

namespace Data.Payment.TakeCourcePayment;

public interface ITakeCourcePaymentRepository : IGenericRepository<Model.Payment.TakeCourcePayment, int>
{
    void AddTakeCourcePayment(Model.Payment.TakeCourcePayment takeCoursePayment);
}
