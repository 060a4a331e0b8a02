/*
 * Serves a user's practices: three lists through one List wrapper, and a single practice with its
 * files and the user's answer. GetPractice checks that the practice belongs to the requested
 * lesson and finds the user's answer. It then uses AnswerViewType to decide whether the model
 * answer may be shown, and builds attachment items for the practice's files and the answer's
 * files.
 */
using Caldabex.LMS.Common.Enums;
using Data.Practice.Practice.Dtos;
using Data.UnitOfWork;
using Framework.Enums;
using Service.Attachment.AttachmentFile.Dto;
using Service.Practice.Practice.Request;
using Service.Practice.Practice.Response;

namespace Service.Practice.Practice;

public class PracticeService : BaseService, IPracticeService
{
    public PracticeService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public ListResponse<PracticeWidgetDto> GetPracticeWidget(GetPracticeWidgetRequest request) =>
        List(request, UnitOfWork.PracticeRepository.GetPracticeWidget(request.BranchId, request.CurrentUser.UserId));

    public ListResponse<PracticeWidgetDto> GetCurrentPracticeList(GetPracticeWidgetRequest request) =>
        List(request, UnitOfWork.PracticeRepository.GetCurrentPracticeList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper));

    public ListResponse<PracticeWidgetDto> GetPastPracticeList(GetPracticeWidgetRequest request) =>
        List(request, UnitOfWork.PracticeRepository.GetPastPracticeList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper));

    /// <summary>
    /// A null repository result becomes an empty list, so callers never get null Items.
    /// </summary>
    private ListResponse<PracticeWidgetDto> List(GetPracticeWidgetRequest request, List<PracticeWidgetDto> items) =>
        new() { MessageResponse = GenerateMessageResponse(request), Items = items ?? new List<PracticeWidgetDto>() };

    public GetPracticeResponse GetPractice(GetPracticeRequest request)
    {
        var practice = UnitOfWork.PracticeRepository.Get(request.PracticeId);
        // A practice id from another lesson returns NoData, the same as a missing one.
        if (practice == null || practice.PresentedLessonId != request.PresentedLessonId)
            return new GetPracticeResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.NoData) };

        var answer = UnitOfWork.PracticeAnswerRepository.Get("where PracticeId=@PracticeId and UserId=@UserId",
            new { practice.PracticeId, request.CurrentUser.UserId });
        // For example, AfterDeadline with an EndDate of yesterday shows the answer, while FromDate
        // with an AnswerViewDate of tomorrow hides it; an unknown type always hides it.
        var answerViewable = (AnswerViewType)practice.AnswerViewType switch
        {
            AnswerViewType.AfterAnswerSent => answer != null,
            AnswerViewType.AfterDeadline => practice.EndDate < DateTime.Now,
            AnswerViewType.FromDate => practice.AnswerViewDate <= DateTime.Now,
            _ => false
        };
        // The model answer is cleared on the loaded entity itself, before that entity is placed in
        // the response.
        if (!answerViewable)
            practice.Answer = null;

        var files = UnitOfWork.PracticeAttachmentFileRepository.GetList("where PracticeId=@PracticeId", new { practice.PracticeId })
            .Select(a => a.AttachmentFileId);
        // When there is no answer there are no answer files, and no query is run.
        var answerFiles = answer == null ? Enumerable.Empty<int>()
            : UnitOfWork.PracticeAnswerAttachmentFileRepository.GetList("where PracticeAnswerId=@PracticeAnswerId", new { answer.PracticeAnswerId })
                .Select(a => a.AttachmentFileId);
        // Both file lists go through AttachmentFileItem.List with the branch and the CDN address.
        return new GetPracticeResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Practice = practice,
            Files = AttachmentFileItem.List(UnitOfWork, files, request.BranchId, request.CdnUrl),
            UserAnswer = answer,
            AnswerFiles = AttachmentFileItem.List(UnitOfWork, answerFiles, request.BranchId, request.CdnUrl)
        };
    }
}
