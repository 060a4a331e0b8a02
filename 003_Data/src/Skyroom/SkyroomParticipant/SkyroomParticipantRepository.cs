/*
 * Data access for SkyroomParticipant rows, entirely inherited from GenericRepository.
 */
using Model.Skyroom;

namespace Data.Skyroom.SkyroomParticipant
{
    public class SkyroomParticipantRepository : Repository.GenericRepository<Model.Skyroom.SkyroomParticipant, int>, ISkyroomParticipantRepository
    {
    }
}
