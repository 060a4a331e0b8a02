/*
 * Numbers start at 1, so a default zero matches no role.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum DorberenRole
    {
        Student = 1,
        Admin = 2
    }
}
