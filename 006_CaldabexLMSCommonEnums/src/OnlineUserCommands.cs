/*
 * Commands that can be issued against an online user's session.
 */
namespace Caldabex.LMS.Common.Enums;

public enum OnlineUserCommands
{
    SendMessage = 1,
    EndSession = 2,
    DisableUser=3,
    EndConcurrentSessions=4,
    ChangePassWord=5,
    CloseAllTabBrowserEndSession=6,
    /// <summary>
    /// With no explicit value, this member takes the previous value plus one, which is 7.
    /// </summary>
    ChangeRoleEndSession
}
