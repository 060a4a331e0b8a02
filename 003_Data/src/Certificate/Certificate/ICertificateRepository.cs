/*
 * Certificate repository contract adding two queries for one user in one branch: a certificate
 * list that takes a CollectionHelper, and a certificate count.
 */
using Data.Certificate.Certificate.Dto;
using Data.Repository;
using Framework.Helper;

namespace Data.Certificate.Certificate;

public interface ICertificateRepository : IGenericRepository<Model.Certificate.Certificate, int>
{
    List<CertificateDto> FetchCertificateList(int branchId, int userId, CollectionHelper collectionHelper);
    int GetCertificateCout(int branchId, int userId);
}
