/*
 * Educational certificate repository contract adding one branch-scoped list query of certificate
 * items that also takes a CollectionHelper.
 */
using Data.Basic.EducationalCertificate.Dtos;
using Data.Repository;
using Framework.Helper;

namespace Data.Basic.EducationalCertificate;

public interface IEducationalCertificateRepository : IGenericRepository<Model.Basic.EducationalCertificate, int>
{
    List<GetEducationalCertificateItemDto> FetchEducationalCertificateList(int branchId, CollectionHelper collectionHelper);
}
