/*
 * Serves a section detail's content and records its completion. The three read methods share
 * Content, which loads the detail for the user and presented lesson and hands it, with a
 * per-method predicate, to Activity.DetailStatus for a status. CompleteContent loads the same
 * detail and gives Activity.Complete a callback that writes the completion and score rows.
 */
using Data.Attachment.Content.Dtos;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Model.Attachment;
using Service.Attachment.Content.Request;
using Service.Attachment.Content.Response;

namespace Service.Attachment.Content;

public class ContentService : BaseService, IContentService
{
    public ContentService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// This predicate accepts every detail, while the next two accept only public or only free
    /// ones.
    /// </summary>
    public GetContentResponse GetContent(GetContentRequest request) => Content(request, _ => true);

    public GetContentResponse GetContentDetailFromContentRepository(GetContentRequest request) => Content(request, a => a.IsPublic);

    public GetContentResponse GetFreeContent(GetContentRequest request) => Content(request, a => a.IsFree);

    private GetContentResponse Content(GetContentRequest request, Func<GetContentDto, bool> opens)
    {
        var content = UnitOfWork.ContentRepository.GetContent(request.SectionDetailId, request.CurrentUser.UserId, request.PresentedLessonId);
        var status = Activity.DetailStatus(content, opens);
        // Any status other than Success leaves Content null, so the caller gets the message
        // without the detail.
        return new GetContentResponse
        {
            MessageResponse = GenerateMessageResponse(request, status),
            Content = status == EBaseMessageStatusCode.Success ? content : null
        };
    }

    public BaseResponse CompleteContent(CompleteContentRequest request)
    {
        var userId = request.CurrentUser.UserId;
        var detail = UnitOfWork.ContentRepository.GetContent(request.SectionDetailId, userId, request.PresentedLessonId);
        // The callback gets the detail and one timestamp, and both rows it adds share that
        // timestamp.
        return new BaseResponse(GenerateMessageResponse(request, Activity.Complete(detail, a => a.IsCompleted, (a, now) =>
        {
            UnitOfWork.ContentActivityStatusRepository.Add(new ContentActivityStatus
            {
                ContentId = a.ContentId, UserId = userId, Status = (int)EnumStatusAttachmentActivity.Complete, IsViewed = true, CreateDateTime = now
            });
            // The score is read from the stored Content row, not from the DTO, and a null score
            // adds no score row.
            var score = UnitOfWork.ContentRepository.Get(a.ContentId).Score;
            if (score.HasValue)
                UnitOfWork.ContentScoreRepository.Add(new ContentScore { ContentId = a.ContentId, UserId = userId, Score = score.Value, CreateDateTime = now });
        })));
    }
}
