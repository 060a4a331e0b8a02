/*
 * Two system kinds numbered from 1, so the default value 0 matches neither.
 */
namespace Caldabex.LMS.Framework.Notification.Enum
{
    public enum ESystemType
    {
        Vianna = 1,
        Zendavex = 2,
    }
}
