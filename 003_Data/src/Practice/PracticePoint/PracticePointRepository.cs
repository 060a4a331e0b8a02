/*
 * Practice point repository with only the inherited generic operations.
 */
using Data.Repository;
using Model.Practice;

namespace Data.Practice.PracticePoint;

public class PracticePointRepository : GenericRepository<Model.Practice.PracticePoint, int>, IPracticePointRepository
{
}
