/*
 * Fetches a user's most recent answer to one project with its feedback text and the user's project
 * score.
 */
using Dapper;
using Data.Repository;
using Data.Project.ProjectAnswer.Dto;
using Model.LMS;
using Model.Project;

namespace Data.Project.ProjectAnswer;

public class ProjectAnswerRepository : GenericRepository<Model.Project.ProjectAnswer, int>, IProjectAnswerRepository
{
    public ProjectAnswerDto GetProjectAnswer(int projectId, int userId)
    {
        // Left joins keep an answer that has no feedback or no score. The score matches on project
        // and user, not on the answer, and ordering by CreateDateTime descending with TOP 1 keeps
        // the newest answer.
        var sql = $@"SELECT  TOP 1 pa.{nameof(Model.Project.ProjectAnswer.ProjectAnswerId)},pa.{nameof(Model.Project.ProjectAnswer.SentAnswer)},paf.{nameof(ProjectAnswerFeedback.Feedback)}, ps.{nameof(Model.Project.ProjectScore.Score)}
FROM            {nameof(Project)}.{nameof(Model.Project.ProjectAnswer)} pa LEFT JOIN 
                         Project.ProjectAnswerFeedBack paf ON pa.ProjectAnswerId =paf.ProjectAnswerId  LEFT JOIN 
                         Project.ProjectScore ps ON pa.ProjectId = ps.ProjectId AND ps.UserId = pa.UserId
WHERE  pa.{nameof(Model.Project.ProjectAnswer.UserId)} =@UserId AND pa.{nameof(Model.Project.ProjectAnswer.ProjectId)} =@ProjectId
ORDER BY pa.CreateDateTime DESC";

        // FirstOrDefault yields null when the user has no answer for the project.
        return GetConnection.Query<ProjectAnswerDto>(sql, new
            {
                UserId = userId,
                ProjectId = projectId
            }
        ).FirstOrDefault();
    }
}
