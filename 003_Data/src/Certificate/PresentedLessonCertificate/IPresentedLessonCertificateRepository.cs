/*
 * Presented-lesson certificate repository contract adding a query that lists the presented-lesson
 * certificate entries tied to one certificate id.
 */
using Data.Certificate.PresentedLessonCertificate.Dto;
using Data.Repository;

namespace Data.Certificate.PresentedLessonCertificate;

public interface IPresentedLessonCertificateRepository : IGenericRepository<Model.Certificate.PresentedLessonCertificate, int>
{
    List<PresentedLessonCertificateDto> GetPresentedLessonCertificateListByCertificateId(int certificateId);
}
