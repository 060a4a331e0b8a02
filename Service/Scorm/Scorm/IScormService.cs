using Framework.Base;
using Service.Scorm.Scorm.Request;
using Service.Scorm.Scorm.Response;

namespace Service.Scorm.Scorm;

public interface IScormService
{
    /// <summary>
    /// The presented lesson whose learning path holds the package; 0 when none does.
    /// </summary>
    int FindScormPresentedLessonId(int scormId);

    /// <summary>
    /// The package with whether the user has completed it; the caller adds its manifest's organizations.
    /// </summary>
    GetScormResponse GetScorm(GetScormRequest request);

    /// <summary>
    /// The package of a section detail of the presented lesson, when it is public (of the content repository).
    /// </summary>
    GetScormResponse GetScormFromContentRepository(GetScormRequest request);

    /// <summary>
    /// The package of a free (sample) section detail of the presented lesson.
    /// </summary>
    GetScormResponse GetFreeScorm(GetScormRequest request);

    /// <summary>
    /// Marks the package completed by the user, once, and gives him its score when it has one.
    /// </summary>
    BaseResponse CompleteScorm(CompleteScormRequest request);
}
