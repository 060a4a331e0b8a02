/*
 * Int-keyed generic repository contract for SectionDetailBralenexSession, with no members of its
 * own.
 */
using Data.Repository;

namespace Data.Bralenex.SectionDetailBralenexSession;

public interface ISectionDetailBralenexSessionRepository : IGenericRepository<Model.Bralenex.SectionDetailBralenexSession, int>
{
}
