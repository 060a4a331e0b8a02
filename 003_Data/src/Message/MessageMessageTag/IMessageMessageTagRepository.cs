/*
 * Repository contract for int-keyed MessageMessageTag models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Message.MessageMessageTag;

public interface IMessageMessageTagRepository : IGenericRepository<Model.Message.MessageMessageTag, int>
{
}
