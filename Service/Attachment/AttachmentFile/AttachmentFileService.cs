/*
 * Handles attachment file rows and video activities. The three video-detail methods share one
 * query and differ only in the test that opens the video: always, public or free.
 * Activity.DetailStatus turns that test into NoData, AccessDenied or Success. CompleteVideo goes
 * through Activity.Complete, which writes the completion row, and any score, only when the file
 * exists and has no completed row for the user.
 */
using Data.Attachment.AttachmentFile.Dto;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Model.Attachment;
using Service.Attachment.AttachmentFile.Request;
using Service.Attachment.AttachmentFile.Response;

namespace Service.Attachment.AttachmentFile;

public class AttachmentFileService : BaseService, IAttachmentFileService
{
    public AttachmentFileService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public AddAttachmentFileResponse AddAttachmentFile(AddAttachmentFileRequest request)
    {
        // A null id from Add becomes 0 under a Success status, so callers can detect a failed
        // insert only by the id 0.
        return new AddAttachmentFileResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            AttachmentFileId = UnitOfWork.AttachmentFileRepository.Add(request.AttachmentFile) ?? 0
        };
    }

    public BaseResponse DeleteAttachmentFile(DeleteAttachmentFileRequest request)
    {
        // Any positive affected-row count counts as deleted; 0 rows gives Active_NotFoundFile.
        var deleted = UnitOfWork.AttachmentFileRepository.Delete(request.AttachmentFileId) > 0;
        return new BaseResponse(GenerateMessageResponse(request,
            deleted ? EBaseMessageStatusCode.Success : EBaseMessageStatusCode.Active_NotFoundFile));
    }

    public GetAttachmentFileResponse GetAttachmentFile(GetAttachmentFileRequest request)
    {
        var attachmentFile = UnitOfWork.AttachmentFileRepository.Get(request.AttachmentFileId);
        return new GetAttachmentFileResponse
        {
            MessageResponse = GenerateMessageResponse(request,
                attachmentFile == null ? EBaseMessageStatusCode.Active_NotFoundFile : EBaseMessageStatusCode.Success),
            AttachmentFile = attachmentFile
        };
    }

    /// <summary>
    /// A null result becomes 0, the value that stands for no lesson.
    /// </summary>
    public int FindAttachmentPresentedLessonId(int attachmentFileId) =>
        UnitOfWork.AttachmentFileRepository.FindAttachmentPresentedLessonId(attachmentFileId) ?? 0;

    /// <summary>
    /// Any video that is found opens here; only a missing detail fails.
    /// </summary>
    public GetVideoDetailResponse GetVideoDetail(GetVideoDetailRequest request) => VideoDetail(request, _ => true);

    public GetVideoDetailResponse GetVideoDetailFromContentRepository(GetVideoDetailRequest request) =>
        VideoDetail(request, a => a.IsPublic);

    public GetVideoDetailResponse GetFreeAttachmentFile(GetVideoDetailRequest request) => VideoDetail(request, a => a.IsFree);

    /// <summary>
    /// On NoData or AccessDenied, VideoDetail is null, so a refused video's data is never returned.
    /// </summary>
    private GetVideoDetailResponse VideoDetail(GetVideoDetailRequest request, Func<GetVideoDetailDto, bool> opens)
    {
        // The user id lets the detail carry his completion of the video.
        var detail = UnitOfWork.AttachmentFileRepository.GetVideoDetail(request.BranchId, request.PresentedLessonId,
            request.SectionDetailId, request.CurrentUser.UserId);
        var status = Activity.DetailStatus(detail, opens);
        return new GetVideoDetailResponse
        {
            MessageResponse = GenerateMessageResponse(request, status),
            VideoDetail = status == EBaseMessageStatusCode.Success ? detail : null
        };
    }

    public BaseResponse CompleteVideo(CompleteVideoRequest request)
    {
        var userId = request.CurrentUser.UserId;
        var attachmentFile = UnitOfWork.AttachmentFileRepository.Get(request.AttachmentFileId);
        // Only a row with Complete status counts as done; rows with other statuses do not block a
        // new completion.
        const string completed = "where AttachmentFileId=@AttachmentFileId and UserId=@UserId and Status=@Status";
        // The same object is the Exist filter and the row that is added, so the written row
        // matches what the check looks for.
        var status = new AttachmentActivityStatus
        {
            AttachmentFileId = request.AttachmentFileId, UserId = userId, Status = (int)EnumStatusAttachmentActivity.Complete, IsViewed = true
        };
        return new BaseResponse(GenerateMessageResponse(request, Activity.Complete(attachmentFile,
            _ => UnitOfWork.AttachmentActivityStatusRepository.Exist(completed, status), (a, now) =>
            {
                // The status row and the score row get the one time passed by Activity.Complete.
                status.CreateDateTime = now;
                UnitOfWork.AttachmentActivityStatusRepository.Add(status);
                // For example, a Score of 5 adds a score row of 5; a null Score writes only the
                // status row.
                if (a.Score.HasValue)
                    UnitOfWork.AttachmentFileScoreRepository.Add(new AttachmentFileScore
                    {
                        AttachmentFileId = a.AttachmentFileId, UserId = userId, Score = a.Score.Value, CreateDateTime = now
                    });
            })));
    }
}
