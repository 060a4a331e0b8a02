/*
 * Int-keyed generic repository contract for UserTakeCourse, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.UserTakeCourse;

public interface IUserTakeCourseRepository : IGenericRepository<Model.LMS.UserTakeCourse, int>
{
}
