/*
 * Repository contract for int-keyed SectionDetailSkyroomScore models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Skyroom.SectionDetailSkyroomScore;

public interface ISectionDetailSkyroomScoreRepository : IGenericRepository<Model.Skyroom.SectionDetailSkyroomScore, int>
{
}
