/*
 * Int-keyed generic repository contract for CertificateTemplateAttachmentFile, with no members of
 * its own.
 */
using Data.Repository;

namespace Data.Certificate.CertificateTemplateAttachmentFile;

public interface ICertificateTemplateAttachmentFileRepository : IGenericRepository<Model.Certificate.CertificateTemplateAttachmentFile, int>
{
}
