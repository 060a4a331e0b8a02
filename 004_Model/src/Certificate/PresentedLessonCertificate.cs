/*
 * Links a certificate to a presented lesson and, unlike most entities here, does not derive from
 * BaseModel.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Certificate;


[Table("PresentedLessonCertificate", Schema = "Certificate")]
public class PresentedLessonCertificate
{
    public int CertificateId { get; set; }
    public int PresentedLessonId { get; set; }
}
