/*
 * Stores a branch's certificate template, with a title and two optional image strings, one digital
 * and one printable.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Certificate;

[Table("CertificateTemplate", Schema = "Certificate")]
public class CertificateTemplate : BaseModel
{
    public int CertificateTemplateId { get; set; }
    public string Title { get; set; }
    public int BranchId { get; set; }
    public string? DigitalImage { get; set; }
    public string? PrintableImage { get; set; }
}
