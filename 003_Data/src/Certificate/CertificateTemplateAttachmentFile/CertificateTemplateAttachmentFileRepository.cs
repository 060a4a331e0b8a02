/*
 * Data access for template attachment files, inheriting every operation from GenericRepository
 * with int keys.
 */
using Data.Repository;
using Model.Certificate;

namespace Data.Certificate.CertificateTemplateAttachmentFile;

public class CertificateTemplateAttachmentFileRepository : GenericRepository<Model.Certificate.CertificateTemplateAttachmentFile, int>,
    ICertificateTemplateAttachmentFileRepository
{

}
