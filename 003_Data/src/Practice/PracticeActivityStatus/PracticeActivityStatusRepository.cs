/*
 * Implements IPracticeActivityStatusRepository wholly through the inherited GenericRepository,
 * adding no members.
 */
using Data.Repository;

namespace Data.Practice.PracticeActivityStatus;

public class PracticeActivityStatusRepository : GenericRepository<Model.Practice.PracticeActivityStatus, int>, IPracticeActivityStatusRepository
{
}
