/*
 * Implements IMessageMessageTagRepository wholly through the inherited GenericRepository, adding
 * no members.
 */
using Data.Repository;

namespace Data.Message.MessageMessageTag;

public class MessageMessageTagRepository : GenericRepository<Model.Message.MessageMessageTag, int>, IMessageMessageTagRepository
{
}
