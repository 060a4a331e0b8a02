/*
 * Post attachment file repository contract adding helpers that link and unlink an attachment file
 * and a forum post.
 */
using Data.Repository;

namespace Data.Forum.PostAttachmentFile;

public interface IPostAttachmentFileRepository : IGenericRepository<Model.Forum.PostAttachmentFile, int>
{
    void AddByParameter(int attachmentId, int postId);
    void DeleteByParameter(int attachmentFileId, int postId); 
}
