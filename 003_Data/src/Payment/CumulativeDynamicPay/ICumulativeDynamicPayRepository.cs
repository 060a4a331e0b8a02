/*
 * Repository contract for int-keyed CumulativeDynamicPay models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Payment.CumulativeDynamicPay;

public interface ICumulativeDynamicPayRepository : IGenericRepository<Model.Payment.CumulativeDynamicPay, int>
{
}
