/*
 * Template data access; all behavior is inherited from GenericRepository keyed by int.
 */
using Data.Repository;
using Model.Certificate;

namespace Data.Certificate.CertificateTemplate;

public class CertificateTemplateRepository : GenericRepository<Model.Certificate.CertificateTemplate, int>,
    ICertificateTemplateRepository
{

}
