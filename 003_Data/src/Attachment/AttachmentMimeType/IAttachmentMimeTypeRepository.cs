/*
 * Int-keyed generic repository contract for AttachmentMimeType, with no members of its own.
 */
using Data.Repository;

namespace Data.Attachment.AttachmentMimeType;

public interface IAttachmentMimeTypeRepository : IGenericRepository<Model.Attachment.AttachmentMimeType, int>
{
}
