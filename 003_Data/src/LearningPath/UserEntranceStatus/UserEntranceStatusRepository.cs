/*
 * Exposes UserEntranceStatus records through the generic repository; its empty constructor adds
 * nothing.
 */
using Data.Repository;
using Model.LearningPath;

namespace Data.LearningPath.UserEntranceStatus;

public class UserEntranceStatusRepository : GenericRepository<Model.LearningPath.UserEntranceStatus, int>, IUserEntranceStatusRepository
{
    public UserEntranceStatusRepository()
    {

    }
}
