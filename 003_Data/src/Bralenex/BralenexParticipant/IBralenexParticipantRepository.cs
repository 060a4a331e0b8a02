/*
 * Int-keyed generic repository contract for BralenexParticipant, with no members of its own.
 */
using Data.Repository;

namespace Data.Bralenex.BralenexParticipant;

public interface IBralenexParticipantRepository : IGenericRepository<Model.Bralenex.BralenexParticipant, int>
{
}
