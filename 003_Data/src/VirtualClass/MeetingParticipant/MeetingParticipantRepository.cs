using Data.Repository;


namespace Data.VirtualClass.MeetingParticipant;

/// <summary>
/// Exposes meeting participants through the generic integer-keyed repository, with no added
/// queries.
/// </summary>
public class MeetingParticipantRepository : GenericRepository<Model.VirtualClass.MeetingParticipant, int>, IMeetingParticipantRepository
{

}
