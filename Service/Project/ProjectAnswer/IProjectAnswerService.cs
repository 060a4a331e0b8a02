using Service.Project.ProjectAnswer.Request;

namespace Service.Project.ProjectAnswer;

public interface IProjectAnswerService
{
    /// <summary>
    /// An answer of the user to a project of the presented lesson, with the files he uploaded for it, while the
    /// project is open.
    /// </summary>
    RowResponse CreateProjectAnswer(CreateProjectAnswerRequest request);
}
