/*
 * Stores a user's answer to a project after validating the request. It checks that the project
 * exists and belongs to the stated presented lesson, that the current time falls in the project's
 * window, and that any listed files exist. Only then does it add the answer row and link each file
 * to the new answer id.
 */
using Data.UnitOfWork;
using Framework.Enums;
using Service.Project.ProjectAnswer.Request;

namespace Service.Project.ProjectAnswer;

public class ProjectAnswerService : BaseService, IProjectAnswerService
{
    public ProjectAnswerService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public RowResponse CreateProjectAnswer(CreateProjectAnswerRequest request)
    {
        // A null id list is treated as empty, so the file check is skipped and no links are
        // written.
        var attachmentIds = request.AttachmentIds ?? new List<int>();
        var project = UnitOfWork.ProjectRepository.Get(request.ProjectId);
        var now = DateTime.Now;
        // The first failing check decides the status. A missing or mismatched project gives
        // NoData. Being outside StartDate..EndDate (both ends inclusive) gives TimeOut. Listed
        // files that are not found give Active_NotFoundFile. Example: StartDate 09:00, EndDate
        // 12:00, now 12:01 gives TimeOut, and the file check never runs.
        var status =
            project == null || project.PresentedLessonId != request.PresentedLessonId ? EBaseMessageStatusCode.NoData
            : project.StartDate > now || project.EndDate < now ? EBaseMessageStatusCode.TimeOut
            : attachmentIds.Count > 0 && !UnitOfWork.AttachmentFileRepository.IsAttachmentExist(attachmentIds) ? EBaseMessageStatusCode.Active_NotFoundFile
            : EBaseMessageStatusCode.Success;
        if (status != EBaseMessageStatusCode.Success)
            return new RowResponse { MessageResponse = GenerateMessageResponse(request, status) };

        // The answer reuses the single 'now' read above, so the window check and CreateDateTime
        // agree. A null id from Add becomes 0, which the links and the response then carry.
        var projectAnswerId = UnitOfWork.ProjectAnswerRepository.Add(new Model.Project.ProjectAnswer
        {
            ProjectId = project.ProjectId,
            UserId = request.CurrentUser.UserId,
            SentAnswer = request.SentAnswer,
            CreateDateTime = now
        }) ?? 0;
        // AddByParameter is called once per entry in list order, repeated ids included.
        foreach (var attachmentId in attachmentIds)
            UnitOfWork.ProjectAnswerAttachmentFileRepository.AddByParameter(attachmentId, projectAnswerId);
        return new RowResponse { MessageResponse = GenerateMessageResponse(request), Id = projectAnswerId };
    }
}
