/*
 * Serves projects of presented lessons to the current user. GetProject loads the project and
 * refuses it unless it belongs to the requested presented lesson. It then loads the user's answer,
 * blanks the model answer unless the project's view rule allows it, and turns the project's file
 * ids into CDN-addressed items. File links are read through a repository injected separately from
 * the unit of work. The list methods pass the branch, the user and, for the two paged lists, the
 * paging helper on to the project repository.
 */
using Caldabex.LMS.Common.Enums;
using Data.Project.Project.Dtos;
using Data.Project.ProjectAttachmentFile;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Service.Attachment.AttachmentFile.Dto;
using Service.Project.Project.Request;
using Service.Project.Project.Response;

namespace Service.Project.Project;

public class ProjectService : BaseService, IProjectService
{
    // The unit of work has no member for the projects' files.
    private readonly IProjectAttachmentFileRepository _projectAttachmentFileRepository;

    public ProjectService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility,
        IProjectAttachmentFileRepository projectAttachmentFileRepository) : base(unitOfWork, serviceUtility)
    {
        _projectAttachmentFileRepository = projectAttachmentFileRepository;
    }

    public GetProjectResponse GetProject(GetProjectRequest request)
    {
        var project = UnitOfWork.ProjectRepository.Get(request.ProjectId);
        // A project that exists but belongs to another presented lesson gets the same NoData
        // answer as a missing one, so a project is served only under its own presented lesson.
        if (project == null || project.PresentedLessonId != request.PresentedLessonId)
            return new GetProjectResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.NoData) };

        var answer = UnitOfWork.ProjectAnswerRepository.GetProjectAnswer(project.ProjectId, request.CurrentUser.UserId);
        // Under AfterTakeScore the model answer shows only once the user's answer has a score; no
        // answer at all counts as unscored. Under AfterDeadline it shows only strictly after
        // EndDate, and under FromDate from AnswerViewDate on. Any other stored value hides it.
        // Example: with EndDate at 10:00, a request at 10:00 gives false and one at 10:01 gives
        // true. Times are compared with local DateTime.Now.
        var answerViewable = (ProjectAnswerViewType)project.AnswerViewType switch
        {
            ProjectAnswerViewType.AfterTakeScore => answer?.Score != null,
            ProjectAnswerViewType.AfterDeadline => project.EndDate < DateTime.Now,
            ProjectAnswerViewType.FromDate => project.AnswerViewDate <= DateTime.Now,
            _ => false
        };
        // Clears the model answer only on the instance placed in the response; nothing here saves
        // that change back.
        if (!answerViewable)
            project.Answer = null;

        // Selects this project's file links with a parameterized filter and keeps their
        // AttachmentFileIds. The Select is deferred until AttachmentFileItem.List enumerates it.
        var files = _projectAttachmentFileRepository.GetList("where ProjectId=@ProjectId", new { project.ProjectId })
            .Select(a => a.AttachmentFileId);
        return new GetProjectResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Project = project,
            Files = AttachmentFileItem.List(UnitOfWork, files, request.BranchId, request.CdnUrl),
            UserAnswer = answer
        };
    }

    public ListResponse<ProjectListDto> GetCurrentProjectList(GetProjectWidgetRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.ProjectRepository.GetCurrentProjectList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper) ?? new()
    };

    public ListResponse<ProjectListDto> GetPastProjectList(GetProjectWidgetRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.ProjectRepository.GetPastProjectList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper) ?? new()
    };

    public ListResponse<GetProjectWidgetDto> GetProjectWidget(BaseRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.ProjectRepository.GetProjectWidget(request.BranchId, request.CurrentUser.UserId)
    };
}
