/*
 * Defines a certificate for a term, with a title, a code, an optional minimum average and minimum
 * presented-lesson score, flags for student viewing and downloading, and an optional template.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Certificate;

[Table("Certificate", Schema = "Certificate")]
public class Certificate : BaseModel
{
    [Key]
    public int CertificateId { get; set; }
    public string Title { get; set; }
    public float? MinimumAverage { get; set; }
    public float? MinimumPresentedLessonScore { get; set; }
    public bool IsAbledToViewForStudent { get; set; }
    public bool IsAbledToDownloadForStudent { get; set; }
    public int TermId { get; set; }
    public string Code { get; set; }
    public int? CertificateTemplateId { get; set; }
}
