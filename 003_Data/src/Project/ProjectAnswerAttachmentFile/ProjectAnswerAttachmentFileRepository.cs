/*
 * Links and unlinks attachment files and project answers by inserting or deleting rows of the
 * ProjectAnswerAttachmentFile table with parameterized SQL.
 */
using Dapper;
using Data.Repository;
using Model.Project;

namespace Data.Project.ProjectAnswerAttachmentFile;

public class ProjectAnswerAttachmentFileRepository : GenericRepository<Model.Project.ProjectAnswerAttachmentFile, int>,
    IProjectAnswerAttachmentFileRepository
{
    #region Method

    /// <summary>
    /// The attachment id comes first and the answer id second; both are ints, so swapped arguments
    /// still compile.
    /// </summary>
    public void AddByParameter(int attachmentId, int projectAnswerId)
    {
        // nameof(Model.Project) yields the schema name Project.
        var query =
            $"INSERT INTO [{nameof(Model.Project)}].[{nameof(Model.Project.ProjectAnswerAttachmentFile)}] ({nameof(Model.Project.ProjectAnswerAttachmentFile.ProjectAnswerId)},{nameof(Model.Project.ProjectAnswerAttachmentFile.AttachmentFileId)})" +
            "VALUES (@ProjectAnswerId,@AttachmentFileId)";
        GetConnection.Query(query, new
        {
            ProjectAnswerId = projectAnswerId,
            AttachmentFileId = attachmentId
        });
    }

    public void DeleteByParameter(int attachmentFileId, int projectAnswerId)
    {
        // Removes only the row matching both ids; when none matches, nothing is deleted and no
        // error is raised.
        var query =
            "delete  [Project].[ProjectAnswerAttachmentFile] where AttachmentFileId=@AttachmentFileId and ProjectAnswerId=@ProjectAnswerId";

        GetConnection.Query(query, new
        {
            AttachmentFileId = attachmentFileId,
            ProjectAnswerId = projectAnswerId
        });
    }

    #endregion
}
