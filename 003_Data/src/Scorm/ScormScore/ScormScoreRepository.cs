/*
 * Data access for ScormScore rows through the inherited generic CRUD operations.
 */
using Data.Repository;
using Model.Scorm;

namespace Data.Scorm.ScormScore;

public class ScormScoreRepository : GenericRepository<Model.Scorm.ScormScore, int>, IScormScoreRepository
{
}
