/*
 * Logout types for online users, with CloseAllTab = 1 as the only member.
 */
namespace Caldabex.LMS.Common.Enums;

    public enum OnlineUserLogOutType
    {
        CloseAllTab=1,
    }
