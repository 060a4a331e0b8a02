/*
 * SCORM package storage with per-user detail lookups by package id or section detail id, and an
 * optional presented-lesson id.
 */
using Data.Repository;
using Data.Scorm.Scorm.DTo;

namespace Data.Scorm.Scorm;

public interface IScormRepository : IGenericRepository<Model.Scorm.Scorm,int>
{
    int? FindScormPresentedLessonId(int scormId);
    GetScormDetailDto GetScorm(int scormId, int userId);
    GetScormDetailDto GetScormFromContentRepository(int sectionDetailId, int userId);
}
