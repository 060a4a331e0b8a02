/*
 * Entry side code: 1 for admin, 2 for student.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum EnterType : int
    {
        Admin = 1,
        Student = 2,
    }
}
