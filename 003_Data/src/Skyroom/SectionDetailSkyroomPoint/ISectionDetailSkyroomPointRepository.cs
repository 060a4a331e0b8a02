/*
 * Repository contract for int-keyed SectionDetailSkyroomPoint models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Skyroom.SectionDetailSkyroomPoint;

public interface ISectionDetailSkyroomPointRepository : IGenericRepository<Model.Skyroom.SectionDetailSkyroomPoint, int>
{
}
