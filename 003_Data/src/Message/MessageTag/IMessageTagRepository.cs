/*
 * Repository contract for int-keyed MessageTag models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Message.MessageTag;

public interface IMessageTagRepository : IGenericRepository<Model.Message.MessageTag, int>
{
}
