/*
 * Int-keyed generic repository contract for AttachmentActivityStatus, with no members of its own.
 */
using Data.Repository;

namespace Data.Attachment.AttachmentActivityStatus;

public interface IAttachmentActivityStatusRepository : IGenericRepository<Model.Attachment.AttachmentActivityStatus, int>
{
}
