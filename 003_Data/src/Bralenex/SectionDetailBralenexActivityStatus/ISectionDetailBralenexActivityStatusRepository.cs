/*
 * Int-keyed generic repository contract for SectionDetailBralenexActivityStatus, with no members
 * of its own.
 */
using Data.Repository;

namespace Data.Bralenex.SectionDetailBralenexActivityStatus;

public interface ISectionDetailBralenexActivityStatusRepository : IGenericRepository<Model.Bralenex.SectionDetailBralenexActivityStatus, int>
{
}
