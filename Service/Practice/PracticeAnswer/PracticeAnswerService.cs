/*
 * Records a user's practice answer and reads answers back. CreatePracticeAnswer runs its checks in
 * order, stops at the first that fails, then writes the answer and links each attachment to it.
 * GetPracticeAnswer finds the user's single answer and gathers its files, feedback and score.
 * GetElectedPracticeAnswer lists a practice's elected answers from the repository.
 */
using Data.Practice.PracticeAnswer.Dto;
using Data.UnitOfWork;
using Framework.Enums;
using Service.Attachment.AttachmentFile.Dto;
using Service.Practice.PracticeAnswer.Request;
using Service.Practice.PracticeAnswer.Response;

namespace Service.Practice.PracticeAnswer;

public class PracticeAnswerService : BaseService, IPracticeAnswerService
{
    public PracticeAnswerService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public RowResponse CreatePracticeAnswer(CreatePracticeAnswerRequest request)
    {
        // A null attachment list is treated as none, so every check below can read Count.
        var attachmentIds = request.AttachmentIds ?? new List<int>();
        var practice = UnitOfWork.PracticeRepository.Get(request.PracticeId);
        var now = DateTime.Now;
        // The order of checks matters. A missing or foreign practice is NoData before any date
        // check, and a time outside StartDate to EndDate is TimeOut. A second answer is
        // DuplicatedRecord, files sent to a practice that takes none are Active_BadRequest, and
        // files IsAttachmentExist rejects are Active_NotFoundFile. So a late duplicate reports
        // TimeOut.
        var status =
            practice == null || practice.PresentedLessonId != request.PresentedLessonId ? EBaseMessageStatusCode.NoData
            : practice.StartDate > now || practice.EndDate < now ? EBaseMessageStatusCode.TimeOut
            : UnitOfWork.PracticeAnswerRepository.Exist("where PracticeId=@PracticeId and UserId=@UserId",
                new { practice.PracticeId, request.CurrentUser.UserId }) ? EBaseMessageStatusCode.DuplicatedRecord
            : attachmentIds.Count > 0 && !practice.IsPossibleToAttachFileToAnswer ? EBaseMessageStatusCode.Active_BadRequest
            : attachmentIds.Count > 0 && !UnitOfWork.AttachmentFileRepository.IsAttachmentExist(attachmentIds) ? EBaseMessageStatusCode.Active_NotFoundFile
            : EBaseMessageStatusCode.Success;
        if (status != EBaseMessageStatusCode.Success)
            return new RowResponse { MessageResponse = GenerateMessageResponse(request, status) };

        // A new answer starts unread and not elected; a null id from Add becomes 0.
        var practiceAnswerId = UnitOfWork.PracticeAnswerRepository.Add(new Model.Practice.PracticeAnswer
        {
            PracticeId = practice.PracticeId,
            UserId = request.CurrentUser.UserId,
            SentAnswer = request.SentAnswer,
            IsRead = false,
            IsElected = false,
            CreateDateTime = now
        }) ?? 0;
        // Each attachment id, repeats included, is linked to the new answer one call at a time.
        foreach (var attachmentId in attachmentIds)
            UnitOfWork.PracticeAnswerAttachmentFileRepository.AddByParameter(attachmentId, practiceAnswerId);
        return new RowResponse { MessageResponse = GenerateMessageResponse(request), Id = practiceAnswerId };
    }

    public ListResponse<GetElectedPracticeAnswerItemDto> GetElectedPracticeAnswer(GetElectedPracticeAnswerRequest request)
    {
        return new ListResponse<GetElectedPracticeAnswerItemDto>
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.PracticeAnswerRepository.GetElectedPracticeAnswer(request.PracticeId).ToList()
        };
    }

    public GetPracticeAnswerResponse GetPracticeAnswer(GetPracticeAnswerRequest request)
    {
        // There is one answer per user and practice, as creation enforces; when none is found the
        // result is NoData.
        var answer = UnitOfWork.PracticeAnswerRepository.Get("where PracticeId=@PracticeId and UserId=@UserId",
            new { request.PracticeId, request.CurrentUser.UserId });
        if (answer == null)
            return new GetPracticeAnswerResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.NoData) };

        // The same answer id parameter serves the files, feedback and score queries.
        var parameters = new { answer.PracticeAnswerId };
        // Files are built without a CDN address, and missing feedback or score leaves that field
        // null.
        return new GetPracticeAnswerResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            PracticeAnswer = answer,
            Files = AttachmentFileItem.List(UnitOfWork, UnitOfWork.PracticeAnswerAttachmentFileRepository
                .GetList("where PracticeAnswerId=@PracticeAnswerId", parameters).Select(a => a.AttachmentFileId), request.BranchId, null),
            Feedback = UnitOfWork.PracticeAnswerFeedBackRepository.Get("where PracticeAnswerId=@PracticeAnswerId", parameters)?.Feedback,
            Score = UnitOfWork.PracticeAnswerScoreRepository.Get("where PracticeAnswerId=@PracticeAnswerId", parameters)?.Score
        };
    }
}
