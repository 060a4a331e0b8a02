/*
 * Repository contract for int-keyed ScormScore models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Scorm.ScormScore;

public interface IScormScoreRepository : IGenericRepository<Model.Scorm.ScormScore, int>
{
}
