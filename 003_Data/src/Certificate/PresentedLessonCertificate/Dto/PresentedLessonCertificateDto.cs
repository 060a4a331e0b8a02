/*
 * Lesson link row for a certificate; UnitCount is null when the lesson's unit count is zero.
 */
using Model.Certificate;
using Framework;

namespace Data.Certificate.PresentedLessonCertificate.Dto;

public class PresentedLessonCertificateDto
{
    public int CertificateId { get; set; }
    public int PresentedLessonId { get; set; }
    public double? UnitCount { get; set; }
}
