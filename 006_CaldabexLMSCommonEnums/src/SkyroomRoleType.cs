/*
 * Role values are stored as a short and numbered 1 to 5.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum SkyroomRoleType : short
    {
        Participant = 1,
        Presenter = 2,
        Host = 3,
        Denied = 4,
        Remove = 5
    }
}
