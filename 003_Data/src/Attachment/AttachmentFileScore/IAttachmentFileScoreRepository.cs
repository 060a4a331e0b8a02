/*
 * Int-keyed generic repository contract for AttachmentFileScore, with no members of its own.
 */
using Data.Repository;

namespace Data.Attachment.AttachmentFileScore;

public interface IAttachmentFileScoreRepository : IGenericRepository<Model.Attachment.AttachmentFileScore, int>
{
}
