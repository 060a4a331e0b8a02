/*
 * Reasons a session was ended, coded 1 to 8 without gaps; each names the event that forced the
 * logout.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum LogOutType : int
    {
        ChangeIp = 1,
        //Delete Session By Admin
        EndSessioByAdmin = 2,
        DisableUser = 3,
        ConcurrentSessions = 4,
        ChangePassWordByAdmin = 5,
        CloseAllTabBrowserEndSession = 6,
        ChangeRoleEndSession = 7,
        ChangeAgent = 8,
    }
}
