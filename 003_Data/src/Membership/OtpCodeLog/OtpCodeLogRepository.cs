/*
 * Repository for OtpCodeLog rows; all of its behavior comes from the generic base.
 */
using Data.Repository;
using Model.Membership;

namespace Data.Membership.OtpCodeLog;

#region Implementations

public class OtpCodeLogRepository : GenericRepository<Model.Membership.OtpCodeLog, int>, IOtpCodeLogRepository
{

}
#endregion
