/*
 * Repository contract for int-keyed ScormPoint models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Scorm.ScormPoint;

public interface IScormPointRepository : IGenericRepository<Model.Scorm.ScormPoint, int>
{
}
