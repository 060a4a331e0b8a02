/*
 * Int-keyed generic repository contract for UserCertificate, with no members of its own.
 */
using Data.Repository;

namespace Data.Certificate.UserCertificate;

public interface IUserCertificateRepository : IGenericRepository<Model.Certificate.UserCertificate, int>
{
}
