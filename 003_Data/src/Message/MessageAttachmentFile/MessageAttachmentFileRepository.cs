/*
 * Implements IMessageAttachmentFileRepository wholly through the inherited GenericRepository,
 * adding no members.
 */
using Data.Repository;

namespace Data.Message.MessageAttachmentFile;

public class MessageAttachmentFileRepository : GenericRepository<Model.Message.MessageAttachmentFile, int>, IMessageAttachmentFileRepository
{
}
