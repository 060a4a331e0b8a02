/*
 * Message kinds stored in one byte, where each value is a distinct bit.
 */
namespace Caldabex.LMS.Framework.Messaging
{
    public enum MessageType : byte
    {
        Success = 1,
        Info = 2,
        Warning = 4,
        Error = 8
    }
}
