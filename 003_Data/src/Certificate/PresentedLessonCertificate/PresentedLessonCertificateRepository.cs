/*
 * Reads the presented lessons linked to a certificate, together with each lesson's unit count.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Data.Certificate.PresentedLessonCertificate.Dto;
using Data.Repository;
using Model.Certificate;

namespace Data.Certificate.PresentedLessonCertificate;

public class PresentedLessonCertificateRepository : GenericRepository<Model.Certificate.PresentedLessonCertificate, int>,
    IPresentedLessonCertificateRepository
{
    #region ... Methods ..
    /// <summary>
    /// Returns one row per link whose presented lesson and lesson both exist, in no set order.
    /// NULLIF turns a zero unit count into null, which maps to a null UnitCount. An unknown
    /// certificate id gives an empty list.
    /// </summary>
    public List<PresentedLessonCertificateDto> GetPresentedLessonCertificateListByCertificateId(int certificateId)
    {
        return GetConnection.Query<PresentedLessonCertificateDto>(
            $@"select CertificateId , p.PresentedLessonId,NULLIF(l.UnitCount,0) UnitCount " +
            $@" from Certificate.PresentedLessonCertificate  plc " +
            $@"	join LMS.PresentedLesson p on plc.PresentedLessonId = p.PresentedLessonId " +
            $@" join LMS.Lesson l on p.LessonId = l.LessonId " +
            $@" where CertificateId=@CertificateId", new { CertificateId = certificateId }).ToList();
    }

    #endregion
}
