/*
 * Data access for ScormActivityStatus rows through the inherited generic CRUD operations.
 */
using Data.Repository;
using Model.Scorm;

namespace Data.Scorm.ScormActivityStatus;

public class ScormActivityStatusRepository : GenericRepository<Model.Scorm.ScormActivityStatus, int>, IScormActivityStatusRepository
{
}
