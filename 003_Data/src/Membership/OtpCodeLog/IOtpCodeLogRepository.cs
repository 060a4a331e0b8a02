/*
 * Int-keyed generic repository contract for OtpCodeLog, with no members of its own.
 */
using Data.Repository;

namespace Data.Membership.OtpCodeLog;

public interface IOtpCodeLogRepository : IGenericRepository<Model.Membership.OtpCodeLog, int>
{
}
