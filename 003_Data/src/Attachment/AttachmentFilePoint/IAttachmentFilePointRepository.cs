/*
 * Int-keyed generic repository contract for AttachmentFilePoint, with no members of its own.
 */
using Data.Repository;

namespace Data.Attachment.AttachmentFilePoint;

public interface IAttachmentFilePointRepository : IGenericRepository<Model.Attachment.AttachmentFilePoint, int>
{
}
