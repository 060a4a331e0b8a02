/*
 * Repository contract for int-keyed SkyroomParticipant models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Skyroom.SkyroomParticipant;

public interface ISkyroomParticipantRepository : IGenericRepository<Model.Skyroom.SkyroomParticipant, int>
{
}
