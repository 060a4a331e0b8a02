using Data.Project.Project.Dtos;
using Framework.Base;
using Service.Project.Project.Request;
using Service.Project.Project.Response;

namespace Service.Project.Project;

public interface IProjectService
{
    /// <summary>
    /// A project of the presented lesson with its files and the user's last answer (its feedback and score); its
    /// model answer only once the project lets it be seen (ProjectAnswerViewType).
    /// </summary>
    GetProjectResponse GetProject(GetProjectRequest request);

    /// <summary>
    /// The projects of the user's lessons whose deadline has not passed, a page of them, with his answers and score.
    /// </summary>
    ListResponse<ProjectListDto> GetCurrentProjectList(GetProjectWidgetRequest request);

    /// <summary>
    /// The projects of the user's lessons whose deadline has passed, a page of them, with his answers and score.
    /// </summary>
    ListResponse<ProjectListDto> GetPastProjectList(GetProjectWidgetRequest request);

    /// <summary>
    /// The open projects of the user's active presented lessons.
    /// </summary>
    ListResponse<GetProjectWidgetDto> GetProjectWidget(BaseRequest request);
}
