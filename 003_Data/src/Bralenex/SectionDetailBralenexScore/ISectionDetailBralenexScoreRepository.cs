/*
 * Int-keyed generic repository contract for SectionDetailBralenexScore, with no members of its
 * own.
 */
using Data.Repository;

namespace Data.Bralenex.SectionDetailBralenexScore;

public interface ISectionDetailBralenexScoreRepository : IGenericRepository<Model.Bralenex.SectionDetailBralenexScore, int>
{
}
