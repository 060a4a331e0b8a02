/*
 * Int-keyed generic repository contract for ContentAttachmentFile, with no members of its own.
 */
using Data.Repository;

namespace Data.Attachment.ContentAttachmentFile;

public interface IContentAttachmentFileRepository : IGenericRepository<Model.Attachment.ContentAttachmentFile, int>
{
}
