/*
 * Repository contract for int-keyed SectionDetailSkyroomActivityStatus models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Skyroom.SectionDetailSkyroomActivityStatus;

public interface ISectionDetailSkyroomActivityStatusRepository : IGenericRepository<Model.Skyroom.SectionDetailSkyroomActivityStatus, int>
{
}
