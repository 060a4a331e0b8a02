/*
 * User certificate data access, entirely inherited from GenericRepository.
 */
using Data.Repository;
using Model.Certificate;

namespace Data.Certificate.UserCertificate;

public class UserCertificateRepository : GenericRepository<Model.Certificate.UserCertificate, int>, IUserCertificateRepository
{

}
