/*
 * Int-keyed generic repository contract for CertificateTemplate, with no members of its own.
 */
using Data.Repository;

namespace Data.Certificate.CertificateTemplate;

public interface ICertificateTemplateRepository : IGenericRepository<Model.Certificate.CertificateTemplate, int>
{
}
