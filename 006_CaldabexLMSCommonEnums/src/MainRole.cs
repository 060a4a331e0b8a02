/*
 * Top-level roles: Admin 1, Student 2, Teacher 3.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum  MainRole : int
    {
        Admin =1,
        Student=2,
        Teacher=3,
    }
}
