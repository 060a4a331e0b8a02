/*
 * Role codes 0, 1, 2, 3 and 5, declared out of numeric order.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum CitraRoleType : short
    {
        Participant = 0,
        Presenter = 2,
        Host = 1,
        Denied = 3,
        Remove = 5,
    }
}
