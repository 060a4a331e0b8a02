/*
 * Repository contract for int-keyed ScormActivityStatus models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Scorm.ScormActivityStatus;

public interface IScormActivityStatusRepository : IGenericRepository<Model.Scorm.ScormActivityStatus, int>
{
}
