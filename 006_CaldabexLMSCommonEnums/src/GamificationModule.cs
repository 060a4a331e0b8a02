/*
 * Three gamification modules, coded 1 to 3.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum GamificationModule : int
    {
        Login = 1,
        PassingCourse = 2,
        TakeCourse = 3,
    }
}
