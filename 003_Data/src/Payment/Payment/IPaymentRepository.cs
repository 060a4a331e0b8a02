/*
 * Data access for payments: generic CRUD keyed by int, plus a paged payment report per branch and
 * user, and one payment's details for a user.
 */
using System.Collections.Generic;
using Data.Repository;
using Framework.Helper;

namespace Data.Payment.Payment;

public interface IPaymentRepository : IGenericRepository<Model.Payment.Payment, int>
{
    List<Dtos.GetPaymentReportItem> GetPaymentReport(int branchId, int userId, CollectionHelper collectionHelper);
    Dtos.GetPaymentInfoDto GetPaymentInfo(int userId, int paymentId);
}
