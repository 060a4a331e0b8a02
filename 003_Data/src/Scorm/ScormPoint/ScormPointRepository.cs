/*
 * Data access for ScormPoint rows through the inherited generic CRUD operations.
 */
using Data.Repository;
using Model.Scorm;

namespace Data.Scorm.ScormPoint;

public class ScormPointRepository : GenericRepository<Model.Scorm.ScormPoint, int>, IScormPointRepository
{
}
