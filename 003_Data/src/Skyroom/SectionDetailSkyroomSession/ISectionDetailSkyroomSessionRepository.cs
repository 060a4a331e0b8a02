/*
 * Repository contract for int-keyed SectionDetailSkyroomSession models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Skyroom.SectionDetailSkyroomSession;

public interface ISectionDetailSkyroomSessionRepository : IGenericRepository<Model.Skyroom.SectionDetailSkyroomSession, int>
{
}
