/*
 * Hands out SCORM packages and records their completion. The three getters differ only in where
 * the package comes from and which predicate must hold. Both are passed to the shared Scorm
 * helper, which asks Activity.DetailStatus for a status. The section-detail variants first drop a
 * package whose presented lesson differs from the request's. CompleteScorm hands Activity.Complete
 * the package detail, an already-completed check, and a callback that writes the completion status
 * and, when the package has one, a score.
 */
using Data.Scorm.Scorm.DTo;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Model.Scorm;
using Service.Scorm.Scorm.Request;
using Service.Scorm.Scorm.Response;

namespace Service.Scorm.Scorm;

public class ScormService : BaseService, IScormService
{
    public ScormService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// The repository's null, meaning no presented lesson holds the package, becomes 0.
    /// </summary>
    public int FindScormPresentedLessonId(int scormId) => UnitOfWork.ScormRepository.FindScormPresentedLessonId(scormId) ?? 0;

    /// <summary>
    /// The predicate always returns true, so no gate beyond DetailStatus's own applies.
    /// </summary>
    public GetScormResponse GetScorm(GetScormRequest request) =>
        Scorm(request, UnitOfWork.ScormRepository.GetScorm(request.ScormId, request.CurrentUser.UserId), _ => true);

    public GetScormResponse GetScormFromContentRepository(GetScormRequest request) =>
        Scorm(request, OfSectionDetail(request), a => a.IsPublic);

    public GetScormResponse GetFreeScorm(GetScormRequest request) => Scorm(request, OfSectionDetail(request), a => a.IsFree);

    /// <summary>
    /// The package of the section detail, when the section detail is the presented lesson's.
    /// </summary>
    private GetScormDetailDto OfSectionDetail(GetScormRequest request)
    {
        var scorm = UnitOfWork.ScormRepository.GetScormFromContentRepository(request.SectionDetailId, request.CurrentUser.UserId);
        // 'scorm?.PresentedLessonId' is null for a missing package, and null never equals an int.
        // Example: a package of lesson 5 requested under lesson 7 yields null, just like no
        // package at all.
        return scorm?.PresentedLessonId == request.PresentedLessonId ? scorm : null;
    }

    private GetScormResponse Scorm(GetScormRequest request, GetScormDetailDto scorm, Func<GetScormDetailDto, bool> opens)
    {
        // scorm may be null here. It is dereferenced only on the Success branch.
        var status = Activity.DetailStatus(scorm, opens);
        return status == EBaseMessageStatusCode.Success
            ? new GetScormResponse { MessageResponse = GenerateMessageResponse(request), Scorm = scorm, FileName = scorm.FileName }
            : new GetScormResponse { MessageResponse = GenerateMessageResponse(request, status) };
    }

    public BaseResponse CompleteScorm(CompleteScormRequest request)
    {
        var userId = request.CurrentUser.UserId;
        var detail = UnitOfWork.ScormRepository.GetScorm(request.ScormId, userId);
        // The status code that Activity.Complete returns becomes the response message. The
        // callback receives the timestamp that both rows it writes share.
        return new BaseResponse(GenerateMessageResponse(request, Activity.Complete(detail, a => a.IsCompleted, (_, now) =>
        {
            UnitOfWork.ScormActivityStatusRepository.Add(new ScormActivityStatus
            {
                ScormId = request.ScormId, UserId = userId, Status = (int)EActivityStatus.Completed, IsViewed = true, CreateDateTime = now
            });
            // The score comes from the package row itself, read by id. A package without a score
            // gets only the completion row.
            var score = UnitOfWork.ScormRepository.Get(request.ScormId).Score;
            if (score.HasValue)
                UnitOfWork.ScormScoreRepository.Add(new ScormScore { ScormId = request.ScormId, UserId = userId, Score = score.Value, CreateDateTime = now });
        })));
    }
}
