/*
 * Int-keyed generic repository contract for AttachmentRestriction, with no members of its own.
 */
using Data.Repository;

namespace Data.Attachment.AttachmentRestriction;

public interface IAttachmentRestrictionRepository : IGenericRepository<Model.Attachment.AttachmentRestriction, int>
{
}
