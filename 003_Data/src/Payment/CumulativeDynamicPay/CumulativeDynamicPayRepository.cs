/*
 * Implements ICumulativeDynamicPayRepository wholly through the inherited GenericRepository,
 * adding no members.
 */
using Data.Repository;

namespace Data.Payment.CumulativeDynamicPay;

public class CumulativeDynamicPayRepository : GenericRepository<Model.Payment.CumulativeDynamicPay, int>, ICumulativeDynamicPayRepository
{
}
