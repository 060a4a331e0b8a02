/*
 * Int-keyed generic repository contract for UserEntranceStatus, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.UserEntranceStatus;

public interface IUserEntranceStatusRepository : IGenericRepository<Model.LearningPath.UserEntranceStatus, int>
{
}
