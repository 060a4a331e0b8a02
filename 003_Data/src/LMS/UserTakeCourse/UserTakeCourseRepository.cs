/*
 * Repository for UserTakeCourse rows; all of its behavior comes from the generic base repository.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.UserTakeCourse;

#region Implementations

public class UserTakeCourseRepository : GenericRepository<Model.LMS.UserTakeCourse, int>, IUserTakeCourseRepository
{

}
#endregion
