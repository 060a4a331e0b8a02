/*
 * Reads and completes H5P items of a presented lesson's section details. The three reads go
 * through H5P, which finds the item with Find and lets Activity.DetailStatus judge it with a
 * predicate. The predicate is always true for GetH5P, IsPublic for the content repository and
 * IsFree for free items. The item is returned only when the status is Success. CompleteH5P hands
 * Activity.Complete the found item, its IsCompleted flag and the writes to run.
 */
using Data.H5P.H5P.Dto;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Model.H5P;
using Service.H5P.H5P.Request;
using Service.H5P.H5P.Response;

namespace Service.H5P.H5P;

public class H5PService : BaseService, IH5PService
{
    public H5PService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetH5PResponse GetH5P(GetH5PRequest request) => H5P(request, _ => true);

    public GetH5PResponse GetH5PDetailFromContentRepository(GetH5PRequest request) => H5P(request, a => a.IsPublic);

    public GetH5PResponse GetFreeH5P(GetH5PRequest request) => H5P(request, a => a.IsFree);

    private GetH5PResponse H5P(GetH5PRequest request, Func<H5PDto, bool> opens)
    {
        var h5P = Find(request.PresentedLessonId, request.SectionDetailId, request.CurrentUser.UserId);
        var status = Activity.DetailStatus(h5P, opens);
        return new GetH5PResponse
        {
            MessageResponse = GenerateMessageResponse(request, status),
            H5P = status == EBaseMessageStatusCode.Success ? h5P : null
        };
    }

    /// <summary>
    /// The item of the section detail, when the section detail is the presented lesson's.
    /// </summary>
    private H5PDto Find(int presentedLessonId, int sectionDetailId, int userId)
    {
        var h5P = UnitOfWork.H5PRepository.GetH5P(sectionDetailId, userId);
        // A missing item and one belonging to another presented lesson both give null, so callers
        // see a single not-found case.
        return h5P?.PresentedLessonId == presentedLessonId ? h5P : null;
    }

    public BaseResponse CompleteH5P(CompleteH5PRequest request)
    {
        var userId = request.CurrentUser.UserId;
        var detail = Find(request.PresentedLessonId, request.SectionDetailId, userId);
        // The callback writes a Done status row marked viewed and, when the item has a score, a
        // score row, both stamped with the time it is given.
        return new BaseResponse(GenerateMessageResponse(request, Activity.Complete(detail, a => a.IsCompleted, (a, now) =>
        {
            UnitOfWork.H5PActivityStatusRepository.Add(new H5PActivityStatus
            {
                H5PId = a.Id, UserId = userId, Status = (int)EActivityStatus.Done, IsViewed = true, CreateDateTime = now
            });
            // The score is read from the H5P row by id, not taken from the DTO.
            var score = UnitOfWork.H5PRepository.Get(a.Id).Score;
            if (score.HasValue)
                UnitOfWork.H5PScoreRepository.Add(new H5PScore { H5PId = a.Id, UserId = userId, Score = score.Value, CreateDateTime = now });
        })));
    }
}
