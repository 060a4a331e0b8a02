/*
 * Repository contract for int-keyed PracticeActivityStatus models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Practice.PracticeActivityStatus;

public interface IPracticeActivityStatusRepository : IGenericRepository<Model.Practice.PracticeActivityStatus, int>
{
}
