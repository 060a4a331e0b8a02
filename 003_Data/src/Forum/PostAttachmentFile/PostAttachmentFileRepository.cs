/*
 * Links and unlinks attachment files and forum posts by inserting or deleting rows in the post
 * attachment table, running each raw statement on a connection from the generic repository.
 */
using Dapper;
using Data.Repository;
using Model.Forum;

namespace Data.Forum.PostAttachmentFile;

public class PostAttachmentFileRepository : GenericRepository<Model.Forum.PostAttachmentFile, int>, IPostAttachmentFileRepository
{
    /// <summary>
    /// Takes the attachment id first and the post id second, the same order DeleteByParameter uses.
    /// </summary>
    public void AddByParameter(int attachmentId, int postId)
    {
        var sql = @"INSERT INTO [Forum].[PostAttachmentFile] (PostId,AttachmentFileId)VALUES (@PostId,@AttachmentFileId)";
        GetConnection.Query(sql, param: new { PostId = postId, AttachmentFileId = attachmentId });
    }

    public void DeleteByParameter(int attachmentFileId, int postId)
    {
        var sql = @$"delete  [Forum].[PostAttachmentFile] where AttachmentFileId=@AttachmentFileId and PostId=@PostId";
        GetConnection.Query(sql, param:new {AttachmentFileId=attachmentFileId , PostId = postId });
    }
}
