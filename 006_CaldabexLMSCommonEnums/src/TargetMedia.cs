/*
 * Byte-backed delivery media numbered 1 to 4, where zero matches none.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum TargetMedia : byte
    {
        Sms = 1,
        Html = 2,
        Email = 3,
        Telegram = 4
    }
}
