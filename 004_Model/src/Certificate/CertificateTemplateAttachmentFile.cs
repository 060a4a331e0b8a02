/*
 * Links a certificate template to an attachment file, with an integer Type code that tells such
 * links apart.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Certificate;


[Table("CertificateTemplateAttachmentFile", Schema = "Certificate")]
public class CertificateTemplateAttachmentFile : BaseModel
{
    public int CertificateTemplateAttachmentFileId { get; set; }
    public int CertificateTemplateId { get; set; }
    public int AttachmentFileId { get; set; }
    public int Type { get; set; }
}
