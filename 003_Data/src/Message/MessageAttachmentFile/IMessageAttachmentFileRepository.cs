/*
 * Repository contract for int-keyed MessageAttachmentFile models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Message.MessageAttachmentFile;

public interface IMessageAttachmentFileRepository : IGenericRepository<Model.Message.MessageAttachmentFile, int>
{
}
