/*
 * Implements IMessageTagRepository wholly through the inherited GenericRepository, adding no
 * members.
 */
using Data.Repository;

namespace Data.Message.MessageTag;

public class MessageTagRepository : GenericRepository<Model.Message.MessageTag, int>, IMessageTagRepository
{
}
