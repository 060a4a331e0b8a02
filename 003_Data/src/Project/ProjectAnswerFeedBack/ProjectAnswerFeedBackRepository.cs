/*
 * Project answer feedback repository with only inherited generic operations.
 */
using Data.Repository;
using Model.Project;

namespace Data.Project.ProjectAnswerFeedBack;

public class ProjectAnswerFeedBackRepository : GenericRepository<Model.Project.ProjectAnswerFeedback, int>,
    IProjectAnswerFeedBackRepository
{
}
