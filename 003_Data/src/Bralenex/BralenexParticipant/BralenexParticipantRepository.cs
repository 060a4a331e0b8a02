/*
 * Participant data access; adds nothing beyond GenericRepository with int keys.
 */
using Data.Repository;
using Model.Bralenex;

namespace Data.Bralenex.BralenexParticipant;

public class BralenexParticipantRepository : GenericRepository<Model.Bralenex.BralenexParticipant, int>,
    IBralenexParticipantRepository
{
}
