/*
 * Repository contract for int-keyed MeetingParticipant models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.VirtualClass.MeetingParticipant;

public interface IMeetingParticipantRepository : IGenericRepository<Model.VirtualClass.MeetingParticipant, int>
{
}
