/*
 * Repository contract for int-keyed PracticePoint models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Practice.PracticePoint;

public interface IPracticePointRepository : IGenericRepository<Model.Practice.PracticePoint, int>
{
}
