/*
 * Int-keyed project answer storage with a lookup of one user's answer to a given project.
 */
using Data.Project.ProjectAnswer.Dto;
using Data.Repository;

namespace Data.Project.ProjectAnswer;

public interface IProjectAnswerRepository:IGenericRepository<Model.Project.ProjectAnswer,int>
{
    ProjectAnswerDto GetProjectAnswer(int projectId, int userId);
}
