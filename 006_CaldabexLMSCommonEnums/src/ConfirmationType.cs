/*
 * Byte-backed, with Email at 0, so default(ConfirmationType) is Email.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum ConfirmationType : byte
    {
        Email = 0,
        Mobile = 1,
    }
}
